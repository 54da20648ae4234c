/*
 * Help view that shows an image. SetRecord resolves the record's numeric file id to a path and
 * loads a texture through LcAssetBundleLoader, wrapping it in a new atlas and material so the
 * UISprite can draw it. The image starts transparent, and its TweenAlpha plays forward once the
 * window has opened. Pressing close makes it transparent again before the base close runs.
 */
using UnityEngine;

public class AcHelpViewImage : AcHelpViewBase<AcHelpViewImage>
{
	[SerializeField]
	protected GameObject m_prefabAtlas;
	[SerializeField]
	protected UISprite m_spriteImage;

	protected TweenAlpha m_tweenImage;

	/// <summary>
	/// 情報設定.
	/// </summary>
	public override void SetRecord(AcMasterDataHelpRecord aRecord)
	{
		base.SetRecord(aRecord);

		// An empty FileName keeps the record's text but loads no image.
		if(string.IsNullOrEmpty(HelpRecord.FileName))
		{
			return;
		}

		// FileName must hold a number, because uint.Parse throws otherwise.
		string filename = AcMasterDataFileId.GetFileName(uint.Parse(HelpRecord.FileName));
		
		// The path is the text for PATH_D_HELP_IMAGE followed by the resolved file name.
		string filePath = AcMasterDataText.GetText(EResourcePathKey.PATH_D_HELP_IMAGE.ToString());
		filePath += filename;

		SetImage(filePath);
		
		// 一度画像を非表示にする.
		m_tweenImage.alpha = m_tweenImage.from;
	}
	
	
	/// <summary>
	/// 生成開始時処理.
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
		
		// 一度画像を非表示にする.
		m_tweenImage = m_spriteImage.gameObject.GetComponent<TweenAlpha>();
		m_tweenImage.alpha = m_tweenImage.from;
		m_tweenImage.enabled = false;
	}
	
	/// <summary>
	/// 開くときの処理.
	/// </summary>
	protected override void OnOpen()
	{
		base.OnOpen();
	}
	
	/// <summary>
	/// 開き終わった時.
	/// </summary>
	protected override void OnOpened()
	{
		base.OnOpened();
		
		// 画像のフェードを開始させておく.
		m_tweenImage.PlayForward();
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
		m_tweenImage.alpha = 0.0f;

		base.OnClickCloseButton();
	}

	/// <summary>
	/// ファイルから画像読み込みUIに設定する.
	/// </summary>
	/// <param name="aFilePath">ファイルパス.</param>
	protected void SetImage(string aFilePath)
	{
		LcAssetBundleLoader.Instance.Load(aFilePath, delegate(Object aObj)
		{
			Texture tex = aObj as Texture;
			
			// ロードしてきた画像からUIがかぶってくれないのでアトラス作成してセット.
			GameObject obj = Instantiate(m_prefabAtlas) as GameObject;
			UIAtlas atlas = obj.GetComponent<UIAtlas>();
			// The atlas prefab's first sprite is stretched over the whole texture; for example, a
			// 512 × 256 texture gives the rect (0, 0, 512, 256).
			UISpriteData spriteData = atlas.spriteList[0];
			spriteData.SetRect(0, 0, tex.width, tex.height);
			
			// 画像力あるマテリアル取得して差し込むだけ.
			string shader = AcMasterDataText.GetText(EResourcePathKey.PATH_F_HELP_SHADER.ToString());
			// The shader is found by a name taken from text data.
			Material mat = new Material(Shader.Find(shader));
			mat.mainTexture = tex;
			atlas.spriteMaterial = mat;
			
			string spriteName = AcMasterDataText.GetText(EResourcePathKey.PATH_F_HELP_TEMPLATE.ToString());
			
			m_spriteImage.atlas = atlas;
			m_spriteImage.spriteName = spriteName;
			
			return;
		}, false
		);
	}
}
