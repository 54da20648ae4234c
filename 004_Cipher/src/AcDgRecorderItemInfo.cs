//----------------------------------------------------------------------------
//	ドロップ報酬アイテム記録クラス
//----------------------------------------------------------------------------

using UnityEngine;
using Protocol;
using Galvitia;

/// <summary>
/// 記録クラス
/// </summary>
public class AcDgRecorderItemInfo
{
	public long						ServerUniqueItemId;
	public uint						ClientUniqueItemId;
	/// <summary>
	/// Holds a reference to the item record; nothing here checks it for null.
	/// </summary>
	public AcMasterDataItemRecord	ItemRecordLink;
	public int						Count;
	public int						Level;

	/// <summary>
	/// Leaves every field at its default: both ids 0, no item record, and Count and Level 0.
	/// </summary>
	public AcDgRecorderItemInfo()
	{
	}
	/// <summary>
	/// Copies each argument into the matching field without checking it.
	/// </summary>
	public AcDgRecorderItemInfo(
		long					aServerUniqueItemId, 
		uint					aClientUniqueItemId, 
		AcMasterDataItemRecord	aItemRecordLink,
		int						aCount,
		int						aLevel
		)
	{
		ServerUniqueItemId	= aServerUniqueItemId;
		ClientUniqueItemId	= aClientUniqueItemId;
		ItemRecordLink		= aItemRecordLink;
		Count				= aCount;
		Level				= aLevel;
	}
}
