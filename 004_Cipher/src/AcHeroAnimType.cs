using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主人公プレハブが持つアニメーションの一覧 (AcHeroFactory が体にクリップを付ける時に使う)
/// </summary>
public class AcHeroAnimType : MonoBehaviour
{
	public List<AcHeroAnimItem> AnimationNameList = new List<AcHeroAnimItem>();
}
