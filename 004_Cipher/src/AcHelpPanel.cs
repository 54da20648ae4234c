/*
 * Singleton host for help. It shows a background sprite and collider, then opens either the help
 * list (OpenList) or one help view (OpenHelp). OpenHelp picks a view prefab by the record's
 * TypeId, and each view coroutine instantiates that prefab under this panel a frame later, hands
 * it the record and opens it. A view's close either returns to a live AcHelpList through
 * OnResurnList or fades the background out through OnClosePanel. When the fade-out ends,
 * OnFadeFinished hides the background, unloads unused assets and runs the stored close callbacks
 * on the next frame.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ヘルプパネルコントローラー.
/// </summary>
public class AcHelpPanel : Singleton<AcHelpPanel>
{
	/// <summary>.
	/// シーケンス.
	/// </summary>
	public enum ESequence
	{
		Hide,		// 非表示.
		Open,		// 開く途中.
		Show,		// 表示.
		Close,		// 閉じる途中.
	}

	//==============================
	// 変数.
	//==============================
	[SerializeField]
	private GameObject m_prefabHelpList;
	[SerializeField]
	private GameObject m_prefabViewLwf;
	[SerializeField]
	private GameObject m_prefabViewImage;
	[SerializeField]
	private GameObject m_prefabViewText;
	[SerializeField]
	private GameObject m_prefabViewTextLong;
	[SerializeField]
	private UISprite m_spriteBg;

	private ESequence m_sequence = ESequence.Hide;
	private AcHelpList m_helpList;				// ヘルプリスト.
	
	/// <summary>
	/// Set by OpenHelp; OnResurnList or ExecCallback runs it and clears it.
	/// </summary>
	private System.Action m_callbackClosedView;		// ビュー終了時のコールバック.
	/// <summary>
	/// Set by OpenList; ExecCallback runs it after the background fade-out ends.
	/// </summary>
	private System.Action m_callbackClosedList;		// リスト終了時のコールバック.

	private UIPanel m_panel;
	private TweenColor m_tweenFade;
	private BoxCollider m_collider;
	
	public ESequence NowSequence
	{
		get { return m_sequence; }
	}
	public bool IsOpen
	{
		get { return (m_sequence != ESequence.Hide); }
	}
	public bool IsOpenComplete
	{
		get { return (m_sequence == ESequence.Show); }
	}
	
	/// <summary>
	/// フェード終了時.
	/// </summary>
	public void OnFadeFinished()
	{
		// A fade that began from Open completes the opening; any other sequence is treated as a
		// finished fade-out.
		if(m_sequence == ESequence.Open)
		{
			m_sequence = ESequence.Show;
		}
		else
		{
			m_collider.enabled = false;
			m_spriteBg.enabled = false;
			m_sequence = ESequence.Hide;
			
			// ここでアンロード.
			Resources.UnloadUnusedAssets();

			// コールバック呼んでおく.
			StartCoroutine(ExecCallback());
		}
	}

	/// <summary>
	/// ヘルプが既読か.
	/// </summary>
	public bool IsReadHelp(uint aHelpId)
	{
		// Without an AcHelpManager every help counts as unread.
		if(!SingletonDontDestroyGameObject<AcHelpManager>.IsValid)
		{
			return false;
		}

		return SingletonDontDestroyGameObject<AcHelpManager>.Instance.ReadIds.Contains((int)aHelpId);
	}

	/// <summary>
	/// ヘルプリストを開く.
	/// </summary>
	public void OpenList(System.Action aCallback = null)
	{
		// Nothing opens until the help master data singleton exists.
		if(!Singleton<AcMasterDataHelp>.IsValid)
		{
			return;
		}
		
		// The coroutine body begins with a yield, so the callback and state below are set before
		// the list object is created.
		StartCoroutine(OpenHelpList());

		m_callbackClosedList = aCallback;

		m_collider.enabled = true;
		m_spriteBg.enabled = true;
		
		m_tweenFade.Play(true);

		m_sequence = ESequence.Open;
	}

	/// <summary>
	/// ヘルプビューを開く.
	/// </summary>
	public void OpenHelp(uint aHelpId, System.Action aCallback = null)
	{
		if(!Singleton<AcMasterDataHelp>.IsValid
		   || !Singleton<AcMasterDataHelp>.Instance.IsReady())
		{
			return;
		}

		// 対象レコードを取得.
		AcMasterDataHelpRecord record = AcMasterDataHelp.GetRecord(aHelpId);
		if(record == null)
		{
			return;
		}

		// TypeId chooses the view. The two text types share OpenViewText and differ only in the
		// prefab passed.
		HelpDefine.EHelpType type = (HelpDefine.EHelpType)(int)record.TypeId;
		switch(type)
		{
			case HelpDefine.EHelpType.HLP_TYPE_LWF:
			{
				// Lwf
				StartCoroutine(OpenViewLwf(record));
				break;
			}

			case HelpDefine.EHelpType.HLP_TYPE_IMAGE:
			{
				// 別途コルーチンで処理.
				StartCoroutine(OpenViewImage(record));
				break;
			}

			case HelpDefine.EHelpType.HLP_TYPE_TEXT:
			{
				// テキスト.
				StartCoroutine(OpenViewText(record, m_prefabViewText));
				break;
			}

			case HelpDefine.EHelpType.HLP_TYPE_TEXT_LONG:
			{
				// テキスト.
				StartCoroutine(OpenViewText(record, m_prefabViewTextLong));
				break;
			}

			// An unknown type opens nothing and leaves the sequence, background and read state
			// unchanged. It still runs the callback at once, so a caller such as AcHelpList goes
			// straight back to its list.
			default:
			{
				if(aCallback != null)
				{
					aCallback();
				}
				return;
			}
		}

		m_callbackClosedView = aCallback;

		m_collider.enabled = true;
		m_spriteBg.enabled = true;
		m_sequence = ESequence.Open;

		m_tweenFade.Play(true);

		// A help is recorded as read only when the manager exists and its type was recognised.
		if(SingletonDontDestroyGameObject<AcHelpManager>.IsValid)
		{
			// 既読データへ.
			SingletonDontDestroyGameObject<AcHelpManager>.Instance.ChangeUserHelp((int)aHelpId);
		}
	}
	
	/// <summary>
	/// 生成開始時処理.
	/// </summary>
	protected override void Awake()
	{
		m_panel = gameObject.GetComponent<UIPanel>();
		m_spriteBg.enabled = false;
		m_collider = gameObject.GetComponent<BoxCollider>();
		m_collider.enabled = false;

		m_tweenFade = m_spriteBg.gameObject.GetComponent<TweenColor>();
		// The background starts at the tween's from colour with the tween stopped; Play(true) in
		// OpenList or OpenHelp then runs it forward.
		m_tweenFade.color = m_tweenFade.from;
		m_tweenFade.enabled = false;
		
		base.Awake();
	}

	/// <summary>
	/// 開始時処理.
	/// </summary>
	void Start()
	{
	}

	/// <summary>
	/// ヘルプリストを開く.
	/// </summary>
	private IEnumerator OpenHelpList()
	{
		// 画像を生成してもらって.
		yield return 0;
		
		GameObject obj = CreateViewObject(m_prefabHelpList);
		if(obj == null)
		{
			yield break;
		}

		// 情報取得.
		m_helpList = obj.GetComponent<AcHelpList>();
		if(m_helpList == null)
		{
			Destroy(obj);
			yield break;
		}

		// 開く.
		yield return 0;

		// Depth one above this panel; SetPanelDepth then puts the list controllers one higher
		// still.
		m_helpList.SetPanelDepth(m_panel.depth + 1);
		// Closing from the index list fades the background out, and ExecCallback later runs the
		// OpenList callback.
		m_helpList.CallbackClose = OnClosePanel;
		m_helpList.OpenIndexList();
	}

	/// <summary>
	/// Lwf画像のヘルプを開く.
	/// </summary>
	private IEnumerator OpenViewLwf(AcMasterDataHelpRecord aRecord)
	{
		// 読み込んで表示.
		yield return 0;
		
		GameObject obj = CreateViewObject(m_prefabViewLwf);
		if(obj == null)
		{
			yield break;
		}
		
		yield return 0;

		// 情報取得.
		AcHelpViewLwf view = obj.GetComponent<AcHelpViewLwf>();

		// 初期化.
		view.SetRecord(aRecord);
		
		// リスト表示していたら.
		if(Singleton<AcHelpList>.IsValid)
		{
			// While an AcHelpList exists, the view's close returns to it and the background stays
			// shown; otherwise the background fades out.
			view.CallbackClose = OnResurnList;
		}
		else
		{
			view.CallbackClose = OnClosePanel;
		}
		
		view.OpenHelp();
	}

	/// <summary>
	/// 画像ビューのヘルプを開く.
	/// </summary>
	private IEnumerator OpenViewImage(AcMasterDataHelpRecord aRecord)
	{
		// 画像を生成してもらって.
		yield return 0;
		
		GameObject obj = CreateViewObject(m_prefabViewImage);
		if(obj == null)
		{
			yield break;
		}

		// 開く.
		yield return 0;

		AcHelpViewImage view = obj.GetComponent<AcHelpViewImage>();
		
		// 初期化.
		view.SetRecord(aRecord);
		
		// リスト表示していたら.
		if(Singleton<AcHelpList>.IsValid)
		{
			view.CallbackClose = OnResurnList;
		}
		else
		{
			view.CallbackClose = OnClosePanel;
		}
		
		view.OpenHelp();
	}

	/// <summary>
	/// テキストビューのヘルプを開く.
	/// </summary>
	private IEnumerator OpenViewText(AcMasterDataHelpRecord aRecord, GameObject aPrefab)
	{
		// 画像を生成してもらって.
		yield return 0;
		
		GameObject obj = CreateViewObject(aPrefab);
		if(obj == null)
		{
			yield break;
		}
		
		// 開く.
		yield return 0;

		AcHelpViewText view = obj.GetComponent<AcHelpViewText>();
		
		// 初期化.
		view.SetRecord(aRecord);
		
		// リスト表示していたら.
		if(Singleton<AcHelpList>.IsValid)
		{
			view.CallbackClose = OnResurnList;
		}
		else
		{
			view.CallbackClose = OnClosePanel;
		}
		
		view.OpenHelp();
	}

	/// <summary>
	/// コールバックを呼んでおく.
	/// </summary>
	private IEnumerator ExecCallback()
	{
		// 一呼吸おいて.
		yield return 0;
		
		// 呼んでおく.
		if(m_callbackClosedView != null)
		{
			// Cleared before calling so one close runs each callback at most once.
			System.Action callback = m_callbackClosedView;
			m_callbackClosedView = null;
			callback();
		}
		
		// When both callbacks are set, the list callback runs after the view callback.
		if(m_callbackClosedList != null)
		{
			m_callbackClosedList();
			m_callbackClosedList = null;
		}

		// デストロイは個別で
	}

	/// <summary>
	/// 生成して親子つける.
	/// </summary>
	private GameObject CreateViewObject(GameObject aPrefab)
	{
		GameObject obj = Instantiate(aPrefab) as GameObject;
		obj.transform.parent = gameObject.transform;
		obj.transform.localPosition = new Vector3(0,0,-0.1f);		// これ付けないとレイヤー飛んでくれないから注意.
		obj.transform.localScale = Vector3.one;

		UIPanel panel = obj.GetComponent<UIPanel>();
		if(panel != null)
		{
			// Any UIPanel on the new object draws one depth above this panel.
			panel.depth = m_panel.depth + 1;
		}

		return obj;
	}

	/// <summary>
	/// リスト復帰時コールバック.
	/// </summary>
	private void OnResurnList()
	{
		// Runs and clears the view callback without touching the background, which stays shown for
		// the list.
		if(m_callbackClosedView != null)
		{
			m_callbackClosedView();
			m_callbackClosedView = null;
		}
	}

	/// <summary>
	/// パネルを閉じたとき.
	/// </summary>
	private void OnClosePanel()
	{
		// 黒幕トゥイーン動かしておく.
		m_tweenFade.Play(false);
	}
}
