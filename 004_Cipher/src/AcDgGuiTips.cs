/*
 * Singleton that shows a random help tip with a goddess sprite. The static Open and Close return
 * ERR_NOT_INSTANCED when no instance exists. Awake hides both elements, so a tip appears only
 * after Open.
 */
using UnityEngine;

/// <summary>
/// Guiフロア画面に表示するTipsの管理.
/// </summary>
public class AcDgGuiTips : Singleton<AcDgGuiTips> 
{
	[SerializeField]
	private UILabel m_lbTips;

	[SerializeField]
	private UISprite m_spGoddess;

	#region public
	/// <summary>
	/// 開く.
	/// 内部でランダム決定+セットアップ.
	/// </summary>
	public static EResultCodeGame Open()
	{
		if (!IsValid){
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
		}

		return Instance._open();
	}

	/// <summary>
	/// 閉じる.
	/// </summary>
	public static EResultCodeGame Close()
	{
		if (!IsValid){
			return AcResultCodeGame.ReturnError(EResultCodeGame.ERR_NOT_INSTANCED);
		}

		return Instance._close();
	}
	#endregion

	#region private
	protected override void Awake()
	{
		base.Awake();

		// 初期状態では非表示
		_close();
	}

	private EResultCodeGame _open()
	{
		// If no random record is available, the method returns ERR_FAILED and leaves the hidden
		// state untouched.
		var recordHelpTips = AcMasterDataHelpTips.GetRecordRandom();
		if (recordHelpTips == null){
			return EResultCodeGame.ERR_FAILED;
		}

		// テキスト
		m_lbTips.text = AcGameUtility.ConvertText(recordHelpTips.TextKey);
		m_lbTips.gameObject.SetActive(true);

		// 女神
		m_spGoddess.spriteName = "ui_" + AcMasterDataFileId.GetFileName(recordHelpTips.NpcId);
		// The sprite name is "ui_" followed by the file name mapped from the record's NPC id.
		m_spGoddess.gameObject.SetActive(true);

		return EResultCodeGame.SUCCESS;
	}

	private EResultCodeGame _close()
	{
		// 先に女神から隠さないと隠れない(NGUIの仕様)
		m_spGoddess.gameObject.SetActive(false);
		m_lbTips.gameObject.SetActive(false);

		// テキスト消す
		m_lbTips.text = string.Empty;

		// Closing always reports success.
		return EResultCodeGame.SUCCESS;
	}
	#endregion
}
