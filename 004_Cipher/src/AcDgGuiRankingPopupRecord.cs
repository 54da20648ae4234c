/*
 * Fills one ranking row's widgets: name, rank, floor as B<n>F, the avatar sprite from the job
 * master data, and a rank image for the top three.
 */
using UnityEngine;
using Protocol;

public class AcDgGuiRankingPopupRecord : MonoBehaviour {

#region variable

	// ランキング順位
	[SerializeField]	private	UILabel		m_lbRank	= null;
	// 名前
	[SerializeField]	private UILabel		m_lbName	= null;
	// 階層数
	[SerializeField]	private UILabel		m_lbValue	= null;	
	// アバター
	[SerializeField]	private UISprite	m_spAvatar	= null;
	// ランキング背景
	[SerializeField]	private UISprite	m_spRankBg	= null;
	// 自分の背景
	[SerializeField]	private GameObject	m_goOwnBg	= null;

#endregion variable

#region public

	public AcDgGuiRankingPopupRecord() {}
	
	public void SetValue(string aName, int aRank, int aValue, uint aJobId, GenderType aSex, int aColorId, bool aIsOwn) {
		m_lbName.text	= aName;
		m_lbRank.text	= aRank.ToString();
		// Ranks 1 to 3 show an image instead of the number, so the label is only enabled above 3.
		// For other ranks the sprite name is empty and the sprite is turned off.
		m_lbRank.enabled	= 3 < aRank;
		
		// For example, a value of 12 gives B12F.
		m_lbValue.text	= "B" + aValue.ToString() + "F";
		
		m_spRankBg.spriteName	= _getRankBgSpriteName(aRank);
		m_spRankBg.enabled		= !string.IsNullOrEmpty(m_spRankBg.spriteName);
		_setRankBgSpriteSize(m_spRankBg, aRank);
		
		m_spAvatar.spriteName	= _getAvatarIconFileName(aJobId, aSex, aColorId);
		
		m_goOwnBg.SetActive(aIsOwn);
		// Yellow is only ever set, never reset, so a row stays yellow if it is later drawn as not
		// own.
		if(aIsOwn)	{
			m_lbName.color	= Color.yellow;
			m_lbValue.color	= Color.yellow;
		}
	}

	public Vector3 GetFloorNoPosition() { return(m_lbValue.transform.position); }
	
	/// <summary>
	/// These two widgets are the ones the rank change fades out and back in.
	/// </summary>
	public UIWidget[] GetRankWidgetList() {
		return(new UIWidget[] { m_lbRank, m_spRankBg });
	}

	public void SetFloorNo(int aFloorNo)	{ m_lbValue.text = "B" + aFloorNo.ToString() + "F"; }

#endregion public

#region private

	// 順位画像ファイル名取得
	private static string _getRankBgSpriteName(int aRank) {
		switch(aRank) {
			case 1:		return("ui_rank01");
			case 2:		return("ui_rank02");
			case 3:		return("ui_rank03");
			default:	return(string.Empty);
		}
	}
	
	// 順位背景サイズ設定
	private static void _setRankBgSpriteSize(UISprite aSprite, int aRank) {
		switch(aRank) {
		case 1:
		case 2:
		case 3:	{
					aSprite.width	= 90;
					aSprite.height	= 30;
					break;
				}
			
		default:{
					aSprite.width	= 41;
					aSprite.height	= 42;
					break;
				}
		}
	}
	
	// アバターアイコンファイル名取得
	private static string _getAvatarIconFileName(uint aJobId, GenderType aSex, int aColorId) {
		AcMasterDataHeroJobRecord	record	= AcMasterDataHeroJob.GetRecord(aJobId);
		// Job ids missing from the master data fall back to this avatar.
		if(record == null)	{ return "ui_hr_avatar000"; }	// Soldier Male
		
		return(record.GetIconName(aSex, aColorId));
	}

#endregion private
}
