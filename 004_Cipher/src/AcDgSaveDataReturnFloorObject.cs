/*
 * One floor object restored from the suspend save. All fields are public and start at their
 * defaults, so a field that the object's kind does not use reads as zero, false or null.
 */
using UnityEngine;

/// <summary>
/// 中断データから読んだ床オブジェクト 1 つ分. 種類ごとに使う項目だけが入る.
/// </summary>
public class AcDgSaveDataReturnFloorObject
{
	public EFloorObjectType				FloorObjectType;
	public int							GridX;
	public int							GridY;
	public uint							Id;
	public int							Life;
	public int							ColorType;
	public EDgBuffDebuffFlag			BuffDebuffFlag;
	public bool							IsExposeMimicly;
	public bool							IsMidBoss;
	public bool							IsDuplicated;
	public uint							TresureKey;
	public long							ServerUniqueId;
	public int							ItemLevel;
	public long							CoffinId;
	public int							CoffinAppearNo;
	public string						CoffinName;
	public bool							IsStar;
	public string						GmParam00;
	public EDgFloorObjectGeneratedBy	GmFloorObjectGeneratedBy;
	public int							GmTurnCount;
	public EDgDir						GmDir;
}
