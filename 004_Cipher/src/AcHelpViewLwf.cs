/*
 * Help view that plays an LWF animation. OnOpen loads the prefab named by the record from
 * Resources, parents it under m_objOffset and routes its events to this object. OnOpened starts
 * playback, and pressing close stops it. Update copies the panel's alpha to the player every
 * frame, so the animation fades with the window.
 */
using UnityEngine;

public class AcHelpViewLwf : AcHelpViewBase<AcHelpViewLwf>
{
	[SerializeField]
	protected GameObject m_objOffset;		// Lwf貼る親オブジェクト.
	protected AcLwfPlayer m_lwfPlayer;
	
	/// <summary>
	/// 開くときの処理.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen();

		// An empty FileName, a missing resource or a prefab without AcLwfPlayer leaves only the
		// text; m_lwfPlayer then stays null and the playback steps are skipped.
		if(string.IsNullOrEmpty(HelpRecord.FileName))
		{
			return;
		}

		// Lwfの読み込み.
		string fineName = AcMasterDataFileId.GetFileName(uint.Parse(HelpRecord.FileName));
		// The path is the PATH_D_LWF_HELP text followed by the file name resolved from the numeric
		// FileName.
		string path = AcMasterDataText.GetText(EResourcePathKey.PATH_D_LWF_HELP.ToString()) + fineName;
		GameObject obj = Resources.Load(path) as GameObject;
		if(obj == null)
		{
			return;
		}

		// 貼る.
		obj = Instantiate(obj) as GameObject;
		obj.transform.parent = m_objOffset.transform;
		obj.transform.localPosition = new Vector3(0,0,-0.1f);		// これ付けないとレイヤー飛んでくれないから注意.
		obj.transform.localScale = Vector3.one;
		
		// 情報取得.
		m_lwfPlayer = obj.GetComponent<AcLwfPlayer>();
		if(m_lwfPlayer == null)
		{
			Destroy(obj);
			return;
		}
		
		// レシーバーはこっち.
		m_lwfPlayer.m_eventReceiver = gameObject;
		
		// 描画をこちらに合わせる.
		m_lwfPlayer.m_renderOffset = 100;
	}
	
	/// <summary>
	/// 開き終わった時.
	/// </summary>
	protected override void OnOpened()
	{
		base.OnOpened();

		// 再生開始.
		if(m_lwfPlayer != null)
		{
			m_lwfPlayer.Play(false);
		}
	}

	/// <summary>
	/// ヘルプを閉じる.
	/// </summary>
	public override void CloseHelp()
	{
		base.CloseHelp();
	}

	/// <summary>
	/// 閉じるときの処理.
	/// </summary>
	protected override void OnClose()
	{
		base.OnClose();
	}
	
	/// <summary>
	/// 閉じるボタンを押した.
	/// </summary>
	public override void OnClickCloseButton()
	{
		if(m_lwfPlayer != null)
		{
			m_lwfPlayer.Stop();
		}

		base.OnClickCloseButton();
	}

	protected override void Update()
	{
		base.Update();
		if(m_lwfPlayer != null )
		{
			m_lwfPlayer.SetAlpha(Panel.alpha);
		}	
	}
}
