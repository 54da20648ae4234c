using System;

/// <summary>
/// 主人公のアニメーション一つ: 種類とクリップ名
/// </summary>
[Serializable]
public class AcHeroAnimItem
{
	public EHeroAnim Id;
	public string Name;
}
