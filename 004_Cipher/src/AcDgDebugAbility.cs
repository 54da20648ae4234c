using UnityEngine;

/// <summary>
/// デバッグ設定: 試す特性 1 つ (特性レコード ID とレベル).
/// </summary>
[System.Serializable]
public class AcDgDebugAbility
{
	public int	AbilityParam;
	public int	AbilityLevel	= 1;
}
