using UnityEngine;

/// <summary>
/// デバッグ設定: ダンジョン開始時に持たせるアイテム 1 つ.
/// </summary>
[System.Serializable]
public class AcDgDebugStartItem
{
	public int	ItemId;
	public bool	IsEquip;
}
