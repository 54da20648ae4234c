/*
 * Slides the dungeon bottom bar back in and disables itself once no quest window exists.
 */
using UnityEngine;

public class AcDgGuiOptionQuestListObserver : MonoBehaviour {
	
	private void Update() {
		// 監視対象が無いとき処理しない
		if(!Singleton<AcQuestWindow>.IsValid)	{
			AcDgGuiBaseBottom.SlideIn();
			enabled	= false;
			return;
		}
	}
}
