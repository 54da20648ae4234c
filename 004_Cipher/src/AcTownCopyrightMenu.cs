using UnityEngine;
/// <summary>著作権表示ウィンドウを開くクラス</summary>
public class AcTownCopyrightMenu : AcWebViewWindowBase<AcTownCopyrightMenu>
{
	public override void WindowOpen()
	{
		string baseUrl = AcGameUtility.ConvertURL( "TX_URL_COPYRIGHT" );
		base.WindowOpen( baseUrl );
	}

	/// <summary>起動時に行われる初期化処理です</summary>
	protected override void Awake()
	{
		base.Awake();
	}
	
	/// <summary>フレーム更新</summary>
	protected override void Update()
	{
		base.Update();
	}
}
