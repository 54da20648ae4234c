/*
 * Shows a user's icon as a job sprite, or swaps it for a texture loaded either as a friend's face
 * picture through AcFacebookManager or by downloading an image URL. The SetInfo overloads set up
 * the sprites and then start one of two coroutines by name, first stopping both so only one load
 * runs. The requested id or URL is kept so OnEnable can start the load when the object was
 * inactive at request time. m_facebookId tracks the id whose picture is awaited, and
 * OnGetFaceTexture fills m_facebookTex only for that id.
 */
using UnityEngine;
using Protocol;
using System.Collections;

public class AcUserAvatarIcon : MonoBehaviour {

	[SerializeField]
	private UISprite m_spriteIcon;
	[SerializeField]
	private UITexture m_textureIcon;

	[SerializeField]
	private UISprite m_spriteAvater;
	[SerializeField]
	private UISprite m_spriteAvaterRare;

	/// <summary>
	/// m_facebookId is the id being loaded or shown; m_reqFacebookId and m_reqIconUrl hold the
	/// latest request so OnEnable can replay it.
	/// </summary>
	long m_facebookId = 0;
	long m_reqFacebookId = 0;
	string m_reqIconUrl = string.Empty;
	Texture2D m_facebookTex;

	/// <summary>
	///	ユーザーアイコン表示のプライオリティ設定
	/// </summary>
	/// <param name="aPriority"></param>
	public void SetPriority( int aPriority )
	{
	  if (m_spriteAvater != null)
	  {
	    //アバター利用の場合はアイコンの優先度をあげる.
	    m_spriteIcon.depth = (aPriority);
	    m_textureIcon.depth = (aPriority);
	    m_spriteAvater.depth = (aPriority + 1);
	  }
	  else
	  {
	    m_spriteIcon.depth = (aPriority);
	    m_textureIcon.depth = (aPriority);
	  }
	}

	/// <summary>
	///	戦友情報で初期化
	/// </summary>
  public void SetInfo( uint aJobId, GenderType aSex, int aColorId, long aFacebookId)
  {

    // An unknown job id returns at once and leaves the icon unchanged, including any earlier
    // picture.
    AcMasterDataHeroJobRecord record = AcMasterDataHeroJob.GetRecord(aJobId);
    if (record == null)
    {
      return;
    }

	if( m_spriteIcon != null )
	{
		m_spriteIcon.enabled = true;
		m_spriteIcon.spriteName = record.GetIconName(aSex, aColorId);
	}

    if (m_spriteAvater != null)
    {
      // The avatar sprite gets the same job icon but stays hidden until a loaded picture is shown.
      m_spriteAvater.spriteName = record.GetIconName( aSex, aColorId );
	  m_spriteAvater.gameObject.SetActive(false);
    }

	if( m_textureIcon != null )
	{
		m_textureIcon.enabled = false;
	}
	
    if (m_spriteAvaterRare != null)
    {
      uint rareLv = record.RareLevel;
      AcGameUtility.SetupJobRareSprite(m_spriteAvaterRare, rareLv);
    }

    SetFacebookId( aFacebookId );
  }

  /// <summary>
  /// FacebookIdで表示する
  /// </summary>
  /// <param name="aFacebookId"></param>
  public void SetInfo( long aFacebookId )
  {
    if( m_spriteAvater != null )
    {
      m_spriteAvater.gameObject.SetActive(false);
    }

    SetFacebookId( aFacebookId );
  }

  /// <summary>
  /// ImageUrlで表示する
  /// </summary>
  /// <param name="aImageUrl"></param>
  public void SetInfo( string aImageUrl )
  {
    if( m_spriteAvater != null )
    {
      m_spriteAvater.gameObject.SetActive(false);
    }

    SetImageUrl( aImageUrl );
  }

  /// <summary>
  ///	FaceBook画像を表示
  /// </summary>
  /// <param name="aFacebookId">Facebook Id</param>
  protected void SetFacebookId( long aFacebookId )
  {
	  m_reqFacebookId = aFacebookId;
	  // Coroutines cannot start on an inactive object, so the request is only stored and OnEnable
	  // starts it later; starting by name lets StopCoroutine by name end the running loader.
	  if( gameObject.activeInHierarchy )
	  {
		  StopCoroutine( "StateChangeTexture" );
		  StopCoroutine( "StateChangeTextureByUrl" );
		  StartCoroutine( "StateChangeTexture", m_reqFacebookId );
	  }
  }

  private IEnumerator StateChangeTexture( long aFacebookId )
  {
    //別ユーザーのFacebook画像を利用しようとしている場合.
    if (m_facebookId != aFacebookId)
    {
      //以前の画像要求をキャンセル
		if (m_facebookId != 0 && SingletonDontDestroyGameObject<AcFacebookManager>.IsValid)
      {
        SingletonDontDestroyGameObject<AcFacebookManager>.Instance.CancelFacePicture(OnGetFaceTexture);
      }

      m_facebookTex = null;
      m_facebookId = aFacebookId;
    }

    // An id of 0 means no picture, so the job sprite stays.
    if (aFacebookId == 0)
    {
      yield break;
    }

    //①友達じゃなかったらリクエストしない(ERR出るので)
    if (SingletonDontDestroyGameObject<AcFacebookManager>.Instance.GetFriendIdList() == null
        || ! SingletonDontDestroyGameObject<AcFacebookManager>.Instance.GetFriendIdList().Contains(aFacebookId))
    {
      yield break;
    }

    //-------------------------------------------------------------
    //顔画像未取得だったら、リクエスト発行
	SingletonDontDestroyGameObject<AcFacebookManager>.Instance.RequestFacePicture(aFacebookId, OnGetFaceTexture);

    // Polls each frame until OnGetFaceTexture delivers the texture for this id.
    while (m_facebookTex == null)
    {
      yield return null;
    }

    //利用できそうなら有効化
    if( m_spriteIcon != null )
    {
      m_spriteIcon.enabled = false;
    }

	if( m_textureIcon != null )
	{
		m_textureIcon.enabled = true;
		m_textureIcon.mainTexture = m_facebookTex;

	}

    if (m_spriteAvater != null)
    {
      m_spriteAvater.gameObject.SetActive(true);
    }

    yield break;
  }

  /// <summary>
  /// 顔画像の取得を受け取る
  /// </summary>
  /// <param name="aUserId"></param>
  /// <param name="aFaceTexture"></param>
  private void OnGetFaceTexture(long aUserId, Texture2D aFaceTexture)
  {
    // Results that arrive for an earlier id are dropped so they cannot replace the current
    // picture.
    if (aUserId != m_facebookId)
    {
      return;
    }

    m_facebookTex = aFaceTexture;
  }

  /// <summary>
  ///	指定されたURLから画像を表示
  /// </summary>
  /// <param name="aImageUrl">Uri</param>
  protected void SetImageUrl( string aImageUrl )
  {
	  m_reqIconUrl = aImageUrl;
	  // Clearing the stored Facebook id makes OnEnable replay this URL rather than an older
	  // Facebook request.
	  m_reqFacebookId = 0;
	  if( gameObject.activeInHierarchy )
	  {
		  StopCoroutine( "StateChangeTexture" );
		  StopCoroutine( "StateChangeTextureByUrl" );
		  StartCoroutine( "StateChangeTextureByUrl", m_reqIconUrl );
	  }
  }

  private IEnumerator StateChangeTextureByUrl( string aImageUrl )
  {

    if (m_facebookId != 0 && SingletonDontDestroyGameObject<AcFacebookManager>.IsValid )
    {
      SingletonDontDestroyGameObject<AcFacebookManager>.Instance.CancelFacePicture(OnGetFaceTexture);
    }

    m_facebookId = 0;
    m_reqFacebookId = 0;
    m_facebookTex = null;

    using( WWW request = new WWW(aImageUrl) )
    {
      yield return request;
      // On a download error the sprite stays and m_reqIconUrl is kept, so the next OnEnable tries
      // again.
      if( ! string.IsNullOrEmpty( request.error ) )
      {
        yield break;
      }
      m_facebookTex = request.texture;
	  // Cleared after a successful download so that re-enabling does not download again.
	  m_reqIconUrl = string.Empty;
    }


    //利用できそうなら有効化
    if( m_spriteIcon != null )
    {
      m_spriteIcon.enabled = false;
    }

	if( m_textureIcon != null )
	{
		m_textureIcon.enabled = true;
		m_textureIcon.mainTexture = m_facebookTex;

	}

    if (m_spriteAvater != null)
    {
      m_spriteAvater.gameObject.SetActive(true);
    }

    yield break;

  }


  /// <summary>
  /// 終了
  /// </summary>
  private void OnDestroy()
  {

    if (m_facebookId != 0 && SingletonDontDestroyGameObject<AcFacebookManager>.IsValid )
    {
      SingletonDontDestroyGameObject<AcFacebookManager>.Instance.CancelFacePicture(OnGetFaceTexture);
    }

  }

  void OnEnable()
  {
	  // A stored Facebook id takes precedence over a stored URL.
	  if( m_reqFacebookId != 0 )
	  {
		  StartCoroutine( "StateChangeTexture", m_reqFacebookId );
	  }
	  else if( ! Util.IsNullOrWhiteSpace( m_reqIconUrl ) )
	  {
		  StartCoroutine( "StateChangeTextureByUrl", m_reqIconUrl );
	  }
  }
}
