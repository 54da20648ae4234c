/*
 * Scene-change controller kept across scene loads. It runs each change as close transition, scene
 * load, then open transition, using either a fade or a dot-pattern transition object loaded from
 * Resources. The state moves CLOSE, OPENING, OPEN, CLOSING and back to CLOSE. PlayOpenTransition
 * and PlayCloseTransition start an effect, and OnTransitionComplete, wired to both objects' event
 * receivers in Start, settles the state and fires the events. A change request first waits for the
 * sequence manager's scene-out callback, then closes, and the stored scene loads when the close
 * finishes. Requests that don't fit the current state are silently ignored, and since it starts in
 * CLOSE, an open must come first.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;

using MasterDataTable;

/// <summary>
/// シーン遷移管理
/// </summary>
public class SceneManager : Singleton<SceneManager>
{
	public enum ETransitionType
	{
		Fade,
		Dot
	}

	private enum EState
	{
		CLOSE = 0,
		OPENING,
		OPEN,
		CLOSING,
	}
	/// <summary>
	/// Textures chosen by index in SetTransitionId for the dot transition.
	/// </summary>
	[SerializeField]
	private Texture[] m_texTransitionPattern;

	public delegate void TransitionComplete();
	/// <summary>
	/// Open fires after the state becomes OPEN; Close fires after CLOSE and before the requested
	/// scene is loaded.
	/// </summary>
	public event TransitionComplete OnTransitionCompleteOpen;
	public event TransitionComplete OnTransitionCompleteClose;
	
	private ETransitionType m_transitionType = ETransitionType.Fade;
	public ETransitionType TransitionType {
		get { return m_transitionType; }
		set { SetTransitionType(value); }
	}
	
	/// <summary>ドット絵遷移</summary>
	private EMTransition transition;
	
	/// <summary>フェード遷移</summary>
	private AcTransitionFade transitionFade;
	
	/// <summary>シーンインのイベントが終了したかどうか</summary>
	private bool isSceneInEventComplete = false;
	public bool IsCompleteSceneInEvent { get { return isSceneInEventComplete; } }
	
	/// <summary>シーンアウトのイベントが終了したかどうか</summary>
	private bool isSceneOutEventComplete = false;

	/// <summary>表示完了（true:表示指示　false:非表示指示）</summary>
	private bool isOpen = false;

	/// <summary>前のシーン名</summary>
	private string m_prevScene = string.Empty;

	/// <summary>現在のシーンから遷移しようとしているシーン名</summary>
	private string m_requestNextSceneName = string.Empty;

	/// <summary>ダンジョンから出るときに流すSE</summary>
	private AudioClip m_clipSE				= null;
	
	/// <summary>楽曲を再生したかどうか</summary>
	private bool m_isPlaySE = false;

	/// <summary>シーン管理の状態</summary>
	private EState m_state = EState.CLOSE;

	/// <summary>ステージID</summary>
	private int m_stageId = 0;
	public int StageId { get { return m_stageId; } }

	protected override void Awake()
	{
		base.Awake();
		
		// The transition objects are children of this object (see LoadObject), so they survive
		// scene loads with it.
		DontDestroyOnLoad(gameObject);
		
		transitionFade = LoadObject<AcTransitionFade>("TransitionFade");
		transition = LoadObject<EMTransition>("Transition");
		transition.pingPong = false;
		
		SetTransitionDefault();

		m_prevScene = string.Empty;

		m_state = EState.CLOSE;
	}
	
	void Start(){
		// トランジション終了時のイベントを登録
		if(transition != null)
		{
			AcTransitionEventReceiver recv = transition.gameObject.GetComponent<AcTransitionEventReceiver>();
			if(recv != null)
			{
				// Both receivers share the same handlers; SetTransitionType keeps only one of
				// their objects active.
				recv.TransitionStart = OnTransitionStart;
				recv.TransitionComplete = OnTransitionComplete;
			}
		}
		
		if(transitionFade != null)
		{
			AcTransitionEventReceiver recv = transitionFade.gameObject.GetComponent<AcTransitionEventReceiver>();
			if(recv != null)
			{
				recv.TransitionStart = OnTransitionStart;
				recv.TransitionComplete = OnTransitionComplete;
			}
		}

		SetTransitionType(ETransitionType.Fade);

		// ダンジョンから出るときに流すSE
		string bundlePath = AcMasterDataText.GetText(EResourcePathKey.PATH_F_SE_SYSTEM_FLOOR00.ToString());
		// m_clipSE stays null until the callback runs, and PlayCloseTransition skips the sound
		// while it is null.
		LcAssetBundleLoader.Instance.Load(bundlePath, (UnityEngine.Object obj) => {
			m_clipSE = obj as AudioClip;
		},false);
	}

	/// <summary>
	/// モード変更
	/// </summary>
	public void SetTransitionType(ETransitionType aType)
	{
		// Exactly one of the two objects is active afterwards; both must have loaded, as neither
		// is null-checked here.
		transition.gameObject.SetActive(aType== ETransitionType.Dot );
		transitionFade.gameObject.SetActive( aType == ETransitionType.Fade );
		m_transitionType = aType;
	}

	/// <summary>
	/// シーン遷移開始
	/// 閉じて開くまで行う
	/// </summary>
	public void ChangeSeceneWithCloseTransition(int aStageId, int aStartFloor = 1)
	{
		// 閉じている or 閉じている最中はリクエスト受け付けない
		if(m_state == EState.CLOSE || m_state == EState.CLOSING) return;

		// マスターのステージ情報を取得
		AcMasterDataStageRecord record = GetStageRecord( aStageId );
		// An unknown stage id changes nothing, not even the shared map data.
		if ( record == null ){
			return;
		}

		//保持しているDataHolderにDungeonIDをセットする
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.MapId = (int)record.MapId;
		// The map data is written before the type switch, so a Type outside 10 to 40 still updates
		// it and m_stageId but starts no scene change.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.DungeonId = (int)record.Id;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId = aStageId;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.DungeonOption.StartFloorId = (uint)aStartFloor;

		// ステージの種類で遷移先変更
		switch ( record.Type ){
		// Types 10 and 20 lead to Town, and types 30 and 40 lead to Dungeon.
		case 10:		// 街
			ChangeSeceneWithCloseTransition( "Town" );
			break;
		case 20:		// 街探険
			ChangeSeceneWithCloseTransition( "Town" );
			break;
		case 30:		// ダンジョン
			ChangeSeceneWithCloseTransition( "Dungeon" );
			break;
		case 40:		// クエストボード
			ChangeSeceneWithCloseTransition( "Dungeon" );
			break;
		}
		// This is set after the string overload has reset m_stageId to 0, so StageId keeps a value
		// only for changes made through this overload.
		m_stageId = aStageId;
	}

	/// <summary>
	/// シーン遷移開始
	/// 指定したシーン名に遷移させる
	/// </summary>
	public void ChangeSeceneWithCloseTransition( string sceneName )
	{
		// 閉じている or 閉じている最中はリクエスト受け付けない
		if(m_state == EState.CLOSE || m_state == EState.CLOSING) return;

		m_stageId = 0;
		// Dot is used only between Map and Dungeon, in either direction, and Map to Dungeon also
		// arms the exit sound. Every other pair uses Fade.
		if(Application.loadedLevelName == "Map" && sceneName == "Dungeon"){

			SetTransitionType(ETransitionType.Dot);
			m_isPlaySE = true;

		}else if(Application.loadedLevelName == "Dungeon" && sceneName == "Map"){
			
			SetTransitionType(ETransitionType.Dot);
		} else{
			
			SetTransitionType(ETransitionType.Fade);
		}

		// The type chosen here drives the close; LoadScene later switches to Fade before the new
		// scene opens.
		StartCoroutine(CloseAndLoadScene(sceneName));
	}

	/// <summary>
	/// シーンを開く（SceneIn）
	/// </summary>
	public void PlayOpenTransition()
	{
		// 開いている or 開いている途中の場合はリクエスト受け付けない
		if( m_state == EState.OPEN || m_state == EState.OPENING ) return;

		// If the selected transition object is null, the state stays unchanged and nothing opens.
		if(m_transitionType == ETransitionType.Fade)
		{
			if( transitionFade!= null )
			{
				transitionFade.FadeIn();
				isOpen = true;
				
				// 指示している Scene 処理を OPENING に切り替えます。
				m_state = EState.OPENING;
			}
		}
		else
		{
			if(transition!=null)
			{
				// A rising 0 to 1 curve opens; PlayCloseTransition uses 1 to 0.
				transition.curve = AnimationCurve.Linear(0f, 0f, 1f, 1f);
				transition.Play();

				isOpen = true;

				// 指示している Scene 処理を OPENING に切り替えます。
				m_state = EState.OPENING;
			}
		}
		
		// SceneIn時のフェード演出設定があれば
		if( SingletonDontDestroyGameObject<DataHolderNew>.Instance.SceneChangeOption != null )
		{
			// A blackout option sets the fade panel to opaque black; other move types do nothing
			// here.
			AcSceneChangeOption option = SingletonDontDestroyGameObject<DataHolderNew>.Instance.SceneChangeOption;
			
			switch( option.MoveType )
			{
			// 暗転
			case MasterDataSequence.EMoveType.MOV_TYPE_BLACKOUT :
				
				if( Singleton<AcFadePanel>.Instance != null )
				{
					Singleton<AcFadePanel>.Instance.FadeColor = new Color( 0f, 0f, 0f );
					Singleton<AcFadePanel>.Instance.Alpha = 1f;
				}
				
				break;
				
			default :
				
				break;
			}
		}
	}
	
	/// <summary>
	/// シーンを閉じる（SceneOut）
	/// </summary>
	public void PlayCloseTransition()
	{
		// 閉じてる or 閉じている途中の場合はリクエスト受け付けない
		if( m_state == EState.CLOSE || m_state == EState.CLOSING ) return;

		if ( m_transitionType == ETransitionType.Fade )
		{
			if( transitionFade != null )
			{
				transitionFade.FadeOut();
				isOpen = false;
				
				// 指示している Scene 処理を CLOSING に切り替えます。
				m_state = EState.CLOSING;
			}
		}
		else
		{
			if(transition!=null)
			{
				transition.curve = AnimationCurve.Linear(0f, 1f, 1f, 0f);
				transition.Play();

				isOpen = false;

				// 指示している Scene 処理を CLOSING に切り替えます。
				m_state = EState.CLOSING;
			}
		}
		
		// m_isPlaySE is set by a Map to Dungeon request or by LoadScene("Dungeon"), so the sound
		// plays on closes out of the dungeon.
		if(SoundManager.Instance!=null && m_clipSE!=null && m_isPlaySE)
		{	
			// ダンジョンから出るときに流すSE
			SoundManager.Instance.PlayAsSE(m_clipSE);
		}
	}

	/// <summary>
	/// 前のシーン名を取得する
	/// </summary>
	public string GetPrevSceneName()
	{
		return m_prevScene;
	}
	
	/// <summary>
	/// シーンを終了してからシーンを開始する
	/// </summary>
	private IEnumerator CloseAndLoadScene(string sceneName)
	{
		isSceneOutEventComplete = false;

		// シーンアウトイベントを発行
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SceneOut( SceneOutEventComplete );
		// The coroutine waits one frame at a time for SceneOutEventComplete.
		while(!isSceneOutEventComplete)
		{
			yield return 0;
		}
		
		isSceneOutEventComplete = false;
		
		//シーン終了演出
		PlayCloseTransition();

		// Read and cleared by OnTransitionComplete once the close ends.
		m_requestNextSceneName = sceneName;
	}

	/// <summary>
	/// シーンインのイベント終了
	/// </summary>
	private void SceneInEventComplete()
	{
		isSceneInEventComplete = true;
	}

	/// <summary>
	/// シーンアウトのイベントが終了
	/// </summary>
	private void SceneOutEventComplete()
	{
		isSceneOutEventComplete = true;
	}
	
	/// <summary>
	/// トランジションの開始
	/// </summary>
	private void OnTransitionStart()
	{
	}

	/// <summary>
	/// トランジションの終了
	/// </summary>
	private void OnTransitionComplete()
	{
		// 開く場合は、開く演出の終了時
		if(isOpen)
		{
			// シーン開始イベントを発行
			isSceneInEventComplete = false;
			// SceneIn is issued before the state becomes OPEN; IsCompleteSceneInEvent turns true
			// only when the sequence manager calls back.
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SceneIn(SceneInEventComplete);

			// さらにその後から開いている状態に遷移したいので OPENING の状態から OPEN へと遷移させます。
			m_state = EState.OPEN;
			if ( OnTransitionCompleteOpen != null ){
				OnTransitionCompleteOpen();
			}
		}
		// 閉じる場合は、閉じる演出の終了時
		else
		{
			//シーンの読込
			m_state = EState.CLOSE;

			if ( OnTransitionCompleteClose != null ){
				OnTransitionCompleteClose();
			}
			
			// The name is empty when the close was started through PlayCloseTransition directly,
			// so no scene loads.
			if(!string.IsNullOrEmpty(m_requestNextSceneName))
			{
				LoadScene( m_requestNextSceneName );
			}
			m_requestNextSceneName = string.Empty;
		}
	}

	/// <summary>
	/// シーンのロード
	/// </summary>
	public void LoadScene(string sceneName)
	{
		// ダンジョンの場合トランジンション指定しなおしたい
		if(sceneName == "Dungeon"){
			// Both branches pick Fade; only the sound flag differs, being armed so the next close
			// out of the dungeon plays it.
			SetTransitionType(ETransitionType.Fade);
			m_isPlaySE = true;
		}else{
			SetTransitionType(ETransitionType.Fade);
			m_isPlaySE = false;
		}
	
		// 次のシーンがMapの場合、町・ダンジョン進入発生イベントがあれば、ステージIDのみ差し替える
		if(sceneName == "Map")
		{
			// For Map, the first entry event's stage id replaces the stored StageId; 0 means there
			// is none.
			uint nextStageId = GetMapNpcEventStageId();
			if(0 != nextStageId)
			{
				SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId = (int)nextStageId;
			}
		}
		// Recorded before loading, so GetPrevSceneName returns the scene being left.
		m_prevScene = Application.loadedLevelName;
		Application.LoadLevel(sceneName);
	}

	/// <summary>
	/// マップNPCイベントのステージID取得.
	/// </summary>
	private uint GetMapNpcEventStageId()
	{
		// 進入イベントの取得
		List<MasterDataSequence.LcDataMapMessage> inMessageList = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMapEventMessageList( MasterDataSequence.EConditionsType.MSG_TYPE_IN );
		if ( inMessageList == null || inMessageList.Count == 0 ) {
			return 0;
		}
		MasterDataSequence.LcDataMapMessage lcData = inMessageList[0];

		return lcData.StageId;
	}

	/// <summary>
	/// ステージのレコード情報取得
	/// </summary>
	private AcMasterDataStageRecord GetStageRecord( int aStageId )
	{
		// A linear scan that returns the first record whose Id matches.
		for ( int i = 0; i < Singleton<AcMasterDataStage>.Instance.Count; i++ ) {
			AcMasterDataStageRecord record = Singleton<AcMasterDataStage>.Instance[ i ];
			if ( record.Id == aStageId ) {
				return record;
			}
		}

		return null;
	}

	/// <summary>
	/// 表示完了の状態か
	/// </summary>
	public bool IsOpened()
	{
		return m_state == EState.OPEN;
	}

	/// <summary>
	/// 閉じきった状態か
	/// </summary>
	public bool IsClosed()
	{
		return m_state == EState.CLOSE;
	}

	/// <summary>
	/// トランジション画像
	/// </summary>
	public void SetTransitionId( int aId )
	{
		// Indexes at or beyond the array length are ignored, and the texture changes only in Dot
		// mode.
		if ( m_texTransitionPattern.Length <= aId ) {
			return;
		}

		if(m_transitionType != ETransitionType.Dot)
		{
			return;
		}

		transition.renderer.material.SetTexture( "_MainTex", m_texTransitionPattern[ aId ] );
	}

	/// <summary>
	/// トランジション画像を初期位置に戻す
	/// </summary>
	public void SetTransitionDefault()
	{
		SetTransitionId( 0 );
	}

	/// <summary>
	/// トランジションの時間を設定する.
	/// </summary>
	public void SetDuration( float aDuration )
	{
		// Only the currently selected object gets the duration, so call it after the type is set.
		if(m_transitionType == ETransitionType.Dot)
		{
			if( transition != null )
			{
				transition.duration = aDuration;
			}
		}
		else
		{
			if( transitionFade != null )
			{
				transitionFade.duration = aDuration;
			}
		}
	}

	/// <summary>
	/// プレハブ実体を作る
	/// </summary>
	private Type LoadObject<Type>( string name ) where Type : MonoBehaviour
	{
		// The result is null when the prefab is missing or lacks the component. The instance is
		// parented here so it persists with this object.
		GameObject instance = Resources.Load( name ) as GameObject;
		if ( instance == null ) {
			return null;
		}
		GameObject go = Instantiate( instance ) as GameObject;
		go.transform.parent = transform;
		return go.GetComponent< Type >();
	}
	
	public void SetStateBlackOut()
	{
		if(transition == null)return;
		transition.SetStateBlackOut();
	}

	public void SetStateOpened()
	{
		if(transition == null)return;
		transition.SetStateOpened();
	}
}
