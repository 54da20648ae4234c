/*
 * Declares the direction and kind codes for NPCs and two property bags for the NPCs that sequences
 * place. Both bags carry the NPC master record, the placing sequence's id, a visibility flag and
 * message data.
 */
using MasterDataSequence;

namespace NpcDefine
{
	//-------------------------------------------------------------------------
	/// <summary>
	/// NPC の向き (シーケンスの値: 0 は右, それ以外は左)
	/// </summary>
	public enum EDirection
	{
		Right = 0,
		Left = 1,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// NPC の種類 (シーケンスの値. マップ以外はダンジョンの NPC として扱う)
	/// </summary>
	public enum ENpcType
	{
		NPC_TYPE_MAP = 1,
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// シーケンスが置く街・ダンジョンの NPC
	/// </summary>
	public class LcNpcInfo
	{
		public int Id { get; set; }
		public int StageId { get; set; }
		/// <summary>
		/// Only the town and dungeon NPC has an Area; the world map NPC is placed by stage and
		/// position alone.
		/// </summary>
		public int Area { get; set; }
		public int Position { get; set; }
		public EDirection Direction { get; set; }
		public AcMasterDataNpcRecord NpcRecord { get; set; }
		public int SequenceId { get; set; }
		public bool Visible { get; set; }
		public LcDataNpcMessage MessageInfo { get; set; }
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// シーケンスが置くワールドマップの NPC
	/// </summary>
	public class LcMapNpcInfo
	{
		public int Id { get; set; }
		public int StageId { get; set; }
		public int Position { get; set; }
		public EDirection Direction { get; set; }
		public AcMasterDataNpcRecord NpcRecord { get; set; }
		public int SequenceId { get; set; }
		public bool Visible { get; set; }
		public LcDataNpcMessage MessageInfo { get; set; }
	}
}
