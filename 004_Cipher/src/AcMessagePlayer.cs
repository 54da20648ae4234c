/*
 * Runs a scripted message sequence. Play indexes the LABEL commands of a message record and starts
 * StartProc. StartProc walks the command list by the index m_nowPoint and hands each command to
 * its handler. A handler acts at once, runs as an awaited coroutine, or sets wait flags (typing,
 * click, choice, reopen) that the loop polls every frame until MessageComplete,
 * MessageWindowClick, ChoiceYes/ChoiceNo or MessageWindowOpen clear them. CommandEnd restores the
 * BGM and closes the window. After a close, MessageWindowClose either reopens the window or
 * finishes: it sends "MessageFinished" and performs the queued scene change or tutorial.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

/// <summary>
/// メッセージコントローラ.</summary>
public class AcMessagePlayer:Singleton<AcMessagePlayer>
{
	#region 定数定義
	/// <summary>
	/// Unit offset used in the shake pattern. CommandShake scales it by 0.1 and CommandShakeWindow
	/// by 10, so at full strength the camera moves 0.1 units and the window moves 10 units.
	/// </summary>
	const float SHAKE_MAGNITUDE = 1.0f;
	#endregion

	#region プロパティ
	/// <summary>
	/// Object that SendEvent notifies with "MessageFinished" on the final close. While it is null
	/// no event is sent.
	/// </summary>
	public GameObject EventReceiver { get; set; }
	/// <summary>
	/// Set true in Play and false in CommandEnd. While it is true, Play ignores new requests.
	/// </summary>
	public bool IsPlaying { get; set; }	
	#endregion

	#region public 変数
	/// <summary>
	/// Camera moved by CommandShake. When it is null the shake is skipped.
	/// </summary>
	public Camera m_mainCamera;
	#endregion

	#region private 変数
	/// <summary>
	/// Record whose Commands list GetCommand and GetNextCommand index with m_nowPoint.
	/// </summary>
	private MasterDataMessage.LcDataMessage m_messageData;
	/// <summary>
	/// Last camera type reported through CallbackCameraChange, and 0 means none. Play resets it to
	/// 0; CommandSetCameraTarget notifies only when it is nonzero.
	/// </summary>
	private uint m_cameraType = 0;
	/// <summary>
	/// NPCs picked by the last SET_CAMERA_TARGET command and passed to CallbackCameraChange. Play
	/// does not clear this list, so targets carry over to the next message until another
	/// SET_CAMERA_TARGET runs.
	/// </summary>
	private List<AcNpcController> m_cameraTarget = new List<AcNpcController>();
	/// <summary>
	/// Index of the command being run. The loop increments it after each command, Goto overwrites
	/// it, and CommandChoice advances it once more when it consumes a second CHOICE.
	/// </summary>
	private int m_nowPoint = 0;
	private bool m_isPauseProc = false;					// 処理停止フラグ.
	private bool m_isMessageTyping = false;				// メッセージ文字送り中フラグ.
	private bool m_isWaitClick = false;					// クリック待ちフラグ.
	private bool m_isWaitChoice = false;				// 二択待ちフラグ.
	/// <summary>
	/// Set by CommandReOpen and cleared by MessageWindowOpen. While it is set, MessageWindowClose
	/// reopens the window instead of finishing, and clicks are ignored.
	/// </summary>
	private bool m_isWaitReOpen = false;				// 再オープン待ちフラグ.
	/// <summary>
	/// Set by PLAY_BGM and SET_DEFAULT_BGM. It makes CommandEnd cross-fade back to m_resumeBgmClip
	/// and then reset the flag.
	/// </summary>
	private bool m_isResumeBgm = false;
	/// <summary>
	/// Tutorial queued by OPEN_TUTORIAL. FinishedAction opens it only when no scene change is
	/// queued, then sets it back to None.
	/// </summary>
	private MasterDataSequence.ETutorialType m_requestTutorialType;

	private AudioClip m_audioClipSe = null;
	private AudioClip m_audioClipJingle = null;
	/// <summary>
	/// Clip pair with the intro at index 0 and the main loop at index 1, as CommandEnd reads it.
	/// StartProc takes it from the SoundManager; SET_DEFAULT_BGM, or PLAY_BGM with Params[1] == 1,
	/// replace it.
	/// </summary>
	private AudioClip[] m_resumeBgmClip = null;

	/// <summary>
	/// Scene move recorded by a MOV command and carried out by FinishedAction after the window
	/// closes. FinishedAction then sets it back to null.
	/// </summary>
	private AcMessageFinishedAction m_finishedAction = null;
	/// <summary>
	/// Eight-step offset cycle filled in Start and stepped once per frame by both shake coroutines.
	/// </summary>
	private List<Vector3> m_listShakePos = new List<Vector3>();
	/// <summary>
	/// Jump labels for the choice dialog: index 0 for yes, index 1 for no.
	/// </summary>
	private List<int> m_listChoiceLabel = new List<int>();
	/// <summary>
	/// Snapshot of the scene's NPC controllers taken in StartProc. FindNpc and
	/// CommandSetCameraTarget search only this array, so NPCs created later are not found.
	/// </summary>
	private AcNpcController[] m_ncpArray = null;
	/// <summary>
	/// Maps a label number to the index of its LABEL command. Play rebuilds it for every message.
	/// </summary>
	private Dictionary<int, int> m_dictLabel = new Dictionary<int, int>();
	/// <summary>
	/// Set by SetHeroObject. Every hero command does nothing while it is null.
	/// </summary>
	private AcHeroAnim m_heroAnim = null;
	#endregion

	/// <summary>
	/// Scene move recorded during playback and carried out only once the message window has closed
	/// for good.
	/// </summary>
	private class AcMessageFinishedAction
	{
		public enum EActionType
		{
			ChangeSceneWorldMap = 0,	//!< ワールドマップへ戻る.
			ChangeSceneMap,				//!< マップへ戻る.
			ChangeSceneStage,			//!< ステージへ行く.
		}
		
		/// <summary>
		/// Decides which scene FinishedAction changes to.
		/// </summary>
		public EActionType ActionType { get; set; }
		/// <summary>
		/// Stage id used by the map and stage moves. The world map move leaves it at 0.
		/// </summary>
		public int StageId { get; set; }
		/// <summary>
		/// Only MOV_TYPE_BLACKOUT has an effect: it makes FinishedAction store an
		/// AcSceneChangeOption.
		/// </summary>
		public MasterDataSequence.EMoveType MoveType { get; set; }
		/// <summary>
		/// Used only by the stage move, passed with StageId to the scene change.
		/// </summary>
		public int Floor { get; set; }
	}

	#region MonoBehaviour[Awake]メッセージ
	protected override void Awake()
	{
		base.Awake();
	}

	// Use this for initialization
	void Start()
	{
		// Builds the pattern left, centre, right, centre, then down, centre, up, centre, so the
		// shaken object passes back through its rest position every other frame.
		m_listShakePos.Add(new Vector3(-SHAKE_MAGNITUDE, 0f, 0f));
		m_listShakePos.Add(new Vector3(0f, 0f, 0f));
		m_listShakePos.Add(new Vector3(SHAKE_MAGNITUDE, 0f, 0f));
		m_listShakePos.Add(new Vector3(0f, 0f, 0f));

		m_listShakePos.Add(new Vector3(0f, -SHAKE_MAGNITUDE, 0f));
		m_listShakePos.Add(new Vector3(0f, 0f, 0f));
		m_listShakePos.Add(new Vector3(0f, SHAKE_MAGNITUDE, 0f));
		m_listShakePos.Add(new Vector3(0f, 0f, 0f));
	}
	#endregion

	/// <summary>
	/// 主人公オブジェクト情報の登録.
	/// </summary>
	/// <param name="aObject">対象のオブジェクト.</param>
	public void SetHeroObject(GameObject aObject)
	{
		// A null object leaves the previous m_heroAnim unchanged.
		if (aObject == null)
		{
			return;
		}
		
		// If the object has no AcHeroAnim this stores null, which turns every hero command into a
		// no-op.
		m_heroAnim = aObject.GetComponent<AcHeroAnim>();
		return;
	}

	/// <summary>
	/// メッセージ再生.
	/// </summary>
	/// <param name="aMessageData">メッセージデータ.</param>
	public void Play(MasterDataMessage.LcDataMessage aMessageData)
	{
		// 実演中なら処理しない.
		if (IsPlaying)
		{
			return;
		}

		// メッセージデータが無かったら処理しない.
		if (aMessageData == null)
		{
			return;
		}

		LcLogger.Debug("Message Start [ " + aMessageData.Id + " ]");

		// Resets the per-run state. m_isWaitChoice, m_isWaitReOpen, m_finishedAction and
		// m_requestTutorialType are not reset here, so they keep whatever an earlier run left.
		IsPlaying = true;
		// m_isRunning outlasts IsPlaying: CommandEnd clears IsPlaying, but m_isRunning stays true
		// until FinishedAction runs after the final close.
		m_isRunning = true;
		// Copied so IsTalkContinue can report it to other code while this message runs.
		m_isTalkContinue = aMessageData.TalkContinue;
		m_nowPoint = 0;
		m_isPauseProc = false;
		m_isMessageTyping = false;
		m_isWaitClick = false;
		m_isResumeBgm = false;
		m_listChoiceLabel.Clear();
		m_dictLabel.Clear();

		// 引数のメッセージデータを再生する.
		m_messageData = aMessageData;
		m_cameraType = 0;

		// 優先処理したいコマンドはここで処理.
		for (int i = 0; i < m_messageData.Commands.Count; ++i)
		{
			MasterDataMessage.LcDataCommand command = m_messageData.Commands[i];
			if (command.Command == MasterDataMessage.ECommandType.MSG_CMD_LABEL)
			{
				// Stores the index of the LABEL command itself, e.g. LABEL 5 at index 7 gives
				// m_dictLabel[5] = 7. Dictionary.Add throws on a repeated key, so label numbers
				// must be unique within one message.
				m_dictLabel.Add(command.Params[0], i);
			}
		}

		// Play returns at once, and the commands then run over later frames inside the coroutine.
		StartCoroutine(StartProc());
	}

	IEnumerator StartProc()
	{
		// The first command is handled no earlier than the frame after Play.
		yield return null;

		// NPCの情報をリストに格納.
		m_ncpArray = FindObjectsOfType(typeof(AcNpcController)) as AcNpcController[];

		if (Singleton<SoundManager>.IsValid)
		{
			// Records the BGM playing now so CommandEnd can return to it if a BGM command changes
			// the music.
			m_resumeBgmClip = Singleton<SoundManager>.Instance.GetBgmClip();
		}

		// イベントの受取先を変更.
		Singleton<AcMessageWindow>.Instance.EventReceiver = gameObject;
		Singleton<AcYesNoDialog>.Instance.EventReceiver = gameObject;

		// 再生ループ開始.
		bool isContinue = true;

		// クエストウィンドウが開いていたら、閉じるまで待つ.
		if (Singleton<AcQuestWindow>.IsValid)
		{
			// The do-while yields at least one frame even when the quest window is already closed.
			do
			{
				yield return 0;
			} while (Singleton<AcQuestWindow>.Instance.IsOpen());
		}

		// メッセージの行数を合わせる.
		Singleton<AcMessageWindow>.Instance.SetLineCount(3);

		// メッセージ進行開始!
		while (isContinue)
		{
			// Returns null when m_nowPoint runs past the end or there is no data. This ends the
			// loop the same way END does, and CommandEnd still runs.
			MasterDataMessage.LcDataCommand command = GetCommand();

			if (command == null)
			{
				break;
			}

			switch (command.Command)
			{
			// 終了.
			case MasterDataMessage.ECommandType.MSG_CMD_END:
				// The wait checks and the increment below still run once before the loop exits.
				isContinue = false;
				break;
			// ラベル.
			case MasterDataMessage.ECommandType.MSG_CMD_LABEL:
				// Does nothing at run time; Play has already indexed it.
				break;
			// 移動.
			case MasterDataMessage.ECommandType.MSG_CMD_GOTO:
				// Goto sets m_nowPoint to the label's own index, and the ++ at the bottom then
				// resumes at the next command. A label at index 7 makes 8 the next command run.
				CommandGoto(command);
				break;
			// 画面を暗くする.
			case MasterDataMessage.ECommandType.MSG_CMD_FADEOUT:
				// For the awaited handlers, the loop does not move on until the coroutine has
				// finished.
				yield return StartCoroutine(CommandFadeOut(command));
				break;
			// 画面を明るくする.
			case MasterDataMessage.ECommandType.MSG_CMD_FADEIN:
				yield return StartCoroutine(CommandFadeIn(command));
				break;
			// 画面を光らせる.
			case MasterDataMessage.ECommandType.MSG_CMD_FLASH:
				// Takes no action here and goes straight to the wait checks.
				break;
			// SE再生.
			case MasterDataMessage.ECommandType.MSG_CMD_PLAY_SE:
				yield return StartCoroutine(CommandPlaySe(command));
				break;
			// ジングル再生.
			case MasterDataMessage.ECommandType.MSG_CMD_PLAY_JINGLE:
				yield return StartCoroutine(CommandPlayJingle(command));
				break;
			// BGM再生.
			case MasterDataMessage.ECommandType.MSG_CMD_PLAY_BGM:
				yield return StartCoroutine(CommandPlayBgm(command));
				break;
			// デフォルトBGM変更.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_DEFAULT_BGM:
				yield return StartCoroutine(CommandSetDefaultBgm(command));
				break;
			// モーション再生.
			case MasterDataMessage.ECommandType.MSG_CMD_PLAY_MOTION:
				yield return StartCoroutine(CommandPlayMotion(command));
				break;
			// NPCの向き指定.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_NPC_DIR:
				CommandSetNpcDirection(command);
				break;
			// NPCの表示・非表示.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_NPC_DISP:
				CommandSetNpcDisp(command);
				break;
			// NPCのエフェクト.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_NPC_EFFECT:
				CommandSetNpcEffect(command);
				break;
			// 主人公モーション再生.
			case MasterDataMessage.ECommandType.MSG_CMD_PLAY_HERO_MOTION:
				CommandPlayHeroMotion(command);
				break;
			// 主人公の向き指定.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_HERO_DIR:
				CommandSetHeroDirection(command);
				break;
			// 主人公の表示・非表示.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_HERO_DISP:
				yield return StartCoroutine(CommandSetHeroDisp(command));
				break;
			// 主人公のエフェクト.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_HERO_EFFECT:
				CommandSetHeroEffect(command);
				break;
			//! 指定秒数待機.
			case MasterDataMessage.ECommandType.MSG_CMD_WAIT:
				// Params[0] is in milliseconds, so 1500 waits 1.5 seconds.
				yield return new WaitForSeconds(command.Params[0] / 1000.0f);
				break;
			// 画面を揺らす.
			case MasterDataMessage.ECommandType.MSG_CMD_SHAKE:
				// Not awaited: the shake runs alongside the commands that follow it.
				StartCoroutine(CommandShake(command));
				break;
			//! メッセージ・ウインドウを揺らす.
			case MasterDataMessage.ECommandType.MSG_CMD_SHAKE_WINDOW:
				StartCoroutine(CommandShakeWindow(command));
				break;
			// 自動再オープン.
			case MasterDataMessage.ECommandType.MSG_CMD_REOPEN:
				// Sets m_isWaitReOpen, so the third wait loop below holds until the window has
				// opened again.
				CommandReOpen(command);
				break;
			// フラグセット.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_FLAG:
				CommandSetFlag(command);
				break;
			// フラグ分岐.
			case MasterDataMessage.ECommandType.MSG_CMD_IF_FLAG:
				// Jumps through Goto; an unknown label simply falls through to the next command.
				CommandIfFlag(command);
				break;
			// カメラターゲットの指定.
			case MasterDataMessage.ECommandType.MSG_CMD_SET_CAMERA_TARGET:
				yield return StartCoroutine(CommandSetCameraTarget(command));
				break;
			case MasterDataMessage.ECommandType.MSG_CMD_OPEN_HELP:
				yield return StartCoroutine(CommandOpenHelp(command));
				break;
			// クエストクリアエフェクト.
			case MasterDataMessage.ECommandType.MSG_CMD_EFFECT_QUEST_CLEAR:
				yield return StartCoroutine(CommandEffectQuestClear(command));
				break;
			case MasterDataMessage.ECommandType.MSG_CMD_EFFECT_QUEST_START:
				yield return StartCoroutine(CommandEffectQuestStart(command));
				break;
			// チュートリアル.
			case MasterDataMessage.ECommandType.MSG_CMD_OPEN_TUTORIAL:
				CommandOpenTutorial(command);
				break;
			// OK確認.
			case MasterDataMessage.ECommandType.MSG_CMD_OPEN_OK_WINDOW:
				yield return StartCoroutine(CommandOpenOkWindow(command));
				break;
			// 関数呼び出し.
			case MasterDataMessage.ECommandType.MSG_CMD_CALL_FUNCTION:
				CommandCallFunction(command);
				break;
			// メッセージ表示.
			case MasterDataMessage.ECommandType.MSG_WIN_TALK:
				// Sets the typing and click flags that the two wait loops below hold on.
				CommandTalk(command);
				break;
			// メッセージ表示（ロングマップ用ランダムメッセージ）.
			case MasterDataMessage.ECommandType.MSG_WIN_TALK_RANDOM:
				CommandTalkRandom(command);
				break;
			// 二択表示.
			case MasterDataMessage.ECommandType.MSG_WIN_CHOICE:
				// May also consume the following CHOICE command by advancing m_nowPoint.
				CommandChoice(command);
				break;
			// マップ移動.
			case MasterDataMessage.ECommandType.MSG_MOV_MAP:
				// The MOV handlers queue a scene move and call CommandEnd themselves. The loop
				// does not stop here and continues with the command after it.
				CommandMoveMap(command);
				break;
			// ワールドマップ移動.
			case MasterDataMessage.ECommandType.MSG_MOV_WORLDMAP:
				CommandMoveWorldMap(command);
				break;
			// ステージ移動.
			case MasterDataMessage.ECommandType.MSG_MOV_STAGE:
				CommandMoveStage(command);
				break;
			// アンロック.
			case MasterDataMessage.ECommandType.MSG_UNLOCK:
				yield return StartCoroutine(CommandUnlock(command));
				break;
			// アイテム付与.
			case MasterDataMessage.ECommandType.MSG_GIVE_ITEM:
				CommandGiveItem(command);
				break;
			}

			// メッセージ文字送り中だったら一時停止.
			while (m_isMessageTyping || m_isPauseProc)
			{
				// Holds until MessageComplete clears the typing flag. Within this file
				// m_isPauseProc is only ever set to false, in Play.
				yield return 0;
			}

			// クリック待ちならクリックされるまで処理停止.
			while (m_isWaitClick || m_isWaitChoice)
			{
				// MessageWindowClick clears the click flag, and ChoiceYes or ChoiceNo clear the
				// choice flag.
				yield return 0;
			}

			// 再オープン待ち中の場合、閉じるのを待つ.
			while (m_isWaitReOpen)
			{
				// MessageWindowOpen clears this once the reopened window is shown.
				yield return 0;
			}

			// After a Goto this moves past the LABEL. After CommandChoice's extra increment it
			// skips the second CHOICE.
			++m_nowPoint;
		}

		// メッセージ終了の処理.
		CommandEnd();
	}

	#region MSG_CMD_GOTO
	/// <summary>
	/// An unknown label leaves m_nowPoint as it is, so playback continues in order.
	/// </summary>
	void CommandGoto(MasterDataMessage.LcDataCommand aCommand)
	{
		Goto(aCommand.Params[0]);
	}
	#endregion

	#region MSG_CMD_FADEOUT
	/// <summary>
	/// Params[0..2] are 0 to 255 RGB values, each clamped after dividing by 255. For example 255,
	/// 128, 0 gives (1, about 0.502, 0). Without a fade panel it returns at once.
	/// </summary>
	IEnumerator CommandFadeOut(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcFadePanel>.IsValid)
		{
			yield break;
		}
		
		bool isFinish = false;
		float r = Mathf.Clamp01(aCommand.Params[0] / 255.0f);
		float g = Mathf.Clamp01(aCommand.Params[1] / 255.0f);
		float b = Mathf.Clamp01(aCommand.Params[2] / 255.0f);
		Singleton<AcFadePanel>.Instance.FadeColor = new Color(r, g, b);
		// Starts from fully transparent so the fade covers the whole range up to the colour.
		Singleton<AcFadePanel>.Instance.Alpha = 0.0f;
		Singleton<AcFadePanel>.Instance.FadeOut
		(
			() =>
			{
				isFinish = true;
			}
		);
		
		// Polls until the FadeOut completion callback sets isFinish.
		while (!isFinish)
		{
			yield return 0;
		}
		
		yield break;
	}
	#endregion
	
	#region MSG_CMD_FADEIN
	IEnumerator CommandFadeIn(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcFadePanel>.IsValid)
		{
			yield break;
		}
		
		bool isFinish = false;
		float r = Mathf.Clamp01(aCommand.Params[0] / 255.0f);
		float g = Mathf.Clamp01(aCommand.Params[1] / 255.0f);
		float b = Mathf.Clamp01(aCommand.Params[2] / 255.0f);
		Singleton<AcFadePanel>.Instance.FadeColor = new Color(r, g, b);
		// Starts fully opaque so the fade-in reveals the screen from the chosen colour.
		Singleton<AcFadePanel>.Instance.Alpha = 1.0f;
		Singleton<AcFadePanel>.Instance.FadeIn
		(
			() =>
			{
				isFinish = true;
			}
		);
		
		while (!isFinish)
		{
			yield return 0;
		}
		
		yield break;
	}
	#endregion

	#region MSG_CMD_PLAY_SE
	IEnumerator CommandPlaySe(MasterDataMessage.LcDataCommand aCommand)
	{
		// Cleared first so that a failed or skipped load cannot replay the clip from an earlier SE
		// command.
		m_audioClipSe = null;
		if (!Singleton<SoundManager>.IsValid)
		{
			yield break;
		}

		// Params[0] is a file id that is resolved to a name. An empty name skips the command.
		string fileName = AcMasterDataFileId.GetFileName((uint)aCommand.Params[0]);
		if (string.IsNullOrEmpty(fileName))
		{
			yield break;
		}
		
		// The full asset path is the SE folder text from the text table plus the file name.
		string path
			= AcMasterDataText.GetText(
					EResourcePathKey.PATH_D_SOUND_SE.ToString());
		bool isLoaded = false;
		LcAssetBundleLoader.Instance.Load
		(
			path + fileName,
			(Object aObj) =>
			{
				OnLoadSe(aObj);
				isLoaded = true;
			},
			false
		);

		// This waits until the load callback returns. A result that is not an AudioClip leaves
		// this null and nothing is played.
		while (!isLoaded)
		{
			yield return 0;
		}

		if (m_audioClipSe != null)
		{
			// Plays only when the loaded object was an AudioClip.
			Singleton<SoundManager>.Instance.PlayAsSE(m_audioClipSe);
		}
	}

	private void OnLoadSe(Object aObj)
	{
		// The as cast yields null for a null object or a non-clip object, which suppresses
		// playback.
		m_audioClipSe = aObj as AudioClip;
	}
	#endregion
	
	#region MSG_CMD_PLAY_JINGLE
	IEnumerator CommandPlayJingle(MasterDataMessage.LcDataCommand aCommand)
	{
		// Cleared for the same reason as in CommandPlaySe, so an old jingle cannot replay.
		m_audioClipJingle = null;

		if (!Singleton<SoundManager>.IsValid)
		{
			yield break;
		}
		
		string fileName = AcMasterDataFileId.GetFileName((uint)aCommand.Params[0]);
		if (string.IsNullOrEmpty(fileName))
		{
			yield break;
		}
		
		string path = AcMasterDataText.GetText(
							EResourcePathKey.PATH_D_SOUND_JINGLE.ToString());
		bool isLoaded = false;
		LcAssetBundleLoader.Instance.Load
		(
			path + fileName,
			(Object aObj) =>
			{
				OnLoadJingle(aObj);
				isLoaded = true;
			},
			false
		);
		
		while (!isLoaded)
		{
			yield return 0;
		}

		if (m_audioClipJingle != null)
		{
			// Plays only when the load produced an AudioClip.
			Singleton<SoundManager>.Instance.PlayAsJingle(m_audioClipJingle);
		}
	}
	
	private void OnLoadJingle(Object aObj)
	{
		// Yields null for anything that is not an AudioClip.
		m_audioClipJingle = aObj as AudioClip;
	}
	#endregion
	
	#region MSG_CMD_PLAY_BGM
	IEnumerator CommandPlayBgm(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<SoundManager>.IsValid)
		{
			yield break;
		}

		// Stops all sound before the file id is checked, so an unknown id leaves silence.
		Singleton<SoundManager>.Instance.StopAll();

		string fileName = AcMasterDataFileId.GetFileName((uint)aCommand.Params[0]);
		if (string.IsNullOrEmpty(fileName))
		{
			yield break;
		}

		AudioClip audioClipBgmIntro = null;
		AudioClip audioClipBgmMain = null;
		bool isLoading = true;
		// LoadBgm runs as its own coroutine, and this one polls isLoading until the callback
		// fires.
		StartCoroutine
		(
			LoadBgm
			(
				fileName,
				(AudioClip aBgmIntro, AudioClip aBgmMain) =>
				{
					audioClipBgmIntro = aBgmIntro;
					audioClipBgmMain = aBgmMain;
					isLoading = false;
				}
			)
		);

		while (isLoading)
		{
			yield return null;
		}
		
		// A fade time of 0 switches at once. The intro clip is null when no intro asset exists.
		Singleton<SoundManager>.Instance.CrossFadeAsBgm(
			audioClipBgmIntro,
			audioClipBgmMain,
			0.0f,
			true,
			0f
		);

		// 実行が終了した時に元に戻す事を考慮して、鳴らしているBGMを記憶しておく.
		if (aCommand.Params[1] == 1)
		{
			// With Params[1] == 1 the new BGM becomes the one to restore. CommandEnd then finds it
			// already playing by name and skips the cross-fade.
			m_resumeBgmClip = Singleton<SoundManager>.Instance.GetBgmClip();
		}

		// Set whatever Params[1] is, so CommandEnd always checks whether the music should go back.
		m_isResumeBgm = true;
	}

	/// <summary>
	/// Loads the main clip, then loads the clip at the same path plus "_intro" only if the loader
	/// reports that path. It calls back with (intro, main), and either may be null.
	/// </summary>
	private IEnumerator LoadBgm(string aFileName, System.Action<AudioClip, AudioClip> aCallback)
	{
		AudioClip audioClipBgmMain = null;
		AudioClip audioClipBgmIntro = null;
		
		string bgmPathMain
			= AcMasterDataText.GetText(
					EResourcePathKey.PATH_D_SOUND_BGM.ToString()
				) + aFileName;
		// The intro asset path is the main path with "_intro" appended.
		string bgmPathIntro = bgmPathMain + "_intro";
		bool isLoadBgm = true;
		LcAssetBundleLoader.Instance.Load
		(
			bgmPathMain,
			(Object aObj) =>
			{
				// A null or non-clip result leaves audioClipBgmMain null.
				if (aObj != null)
				{
					audioClipBgmMain = aObj as AudioClip;
				}
				isLoadBgm = false;
			},
			false
		);
		
		while (isLoadBgm)
		{
			yield return null;
		}
		
		// イントロ用のBGMがダウンロードされている場合は取得する.
		if (LcAssetBundleLoader.Instance.ContainsPath(bgmPathIntro))
		{
			isLoadBgm = true;
			LcAssetBundleLoader.Instance.Load
			(
				bgmPathIntro,
				(Object aObj) =>
				{
					if (aObj != null)
					{
						audioClipBgmIntro = aObj as AudioClip;
					}
					isLoadBgm = false;
				},
				false
			);
			
			while (isLoadBgm)
			{
				yield return null;
			}
		}

		if (aCallback != null)
		{
			// Runs after both loads have finished, so the caller gets both clips in one call.
			aCallback(audioClipBgmIntro, audioClipBgmMain);
		}
	}
	#endregion
	
	#region MSG_CMD_SET_DEFAULT_BGM
	/// <summary>
	/// Loads a BGM without playing it. It only changes what CommandEnd cross-fades back to, and it
	/// does not check the SoundManager first.
	/// </summary>
	IEnumerator CommandSetDefaultBgm(MasterDataMessage.LcDataCommand aCommand)
	{
		string fileName = AcMasterDataFileId.GetFileName((uint)aCommand.Params[0]);
		if (string.IsNullOrEmpty(fileName))
		{
			yield break;
		}

		AudioClip audioClipBgmIntro = null;
		AudioClip audioClipBgmMain = null;
		bool isLoading = true;
		StartCoroutine
		(
			LoadBgm
			(
				fileName,
				(AudioClip aBgmIntro, AudioClip aBgmMain) =>
				{
					audioClipBgmIntro = aBgmIntro;
					audioClipBgmMain = aBgmMain;
					isLoading = false;
				}
			)
		);

		while (isLoading)
		{
			yield return null;
		}

		// Order intro then main, matching the [0] and [1] reads in CommandEnd.
		m_resumeBgmClip = new AudioClip[2] { audioClipBgmIntro, audioClipBgmMain };
		m_isResumeBgm = true;
	}
	#endregion

	#region MSG_CMD_PLAY_MOTION
	IEnumerator CommandPlayMotion(MasterDataMessage.LcDataCommand aCommand)
	{
		// Waits one frame before looking up the NPCs.
		yield return 0;
		
		uint npcId = (uint)aCommand.Params[0];
		// Params[0] is the NPC id; Params[1] is a file id resolved to the animation clip name.
		string clipName = AcMasterDataFileId.GetFileName((uint)aCommand.Params[1]);
		List<AcNpcController> npcList = FindNpc(npcId);
		if (npcList.Count == 0)
		{
			yield break;
		}
		
		foreach (AcNpcController npc in npcList)
		{
			if (npc == null)
			{
				continue;
			}
			// Every NPC that shares the id plays the clip.
			npc.StartAnimation(clipName);
		}
	}
	#endregion

	#region MSG_CMD_SET_NPC_DIR
	void CommandSetNpcDirection(MasterDataMessage.LcDataCommand aCommand)
	{
		uint npcId = (uint)aCommand.Params[0];
		NpcDefine.EDirection dir = NpcDefine.EDirection.Right;
		// Params[1] == 0 means Right; any other value means Left.
		if (aCommand.Params[1] != 0)
		{
			dir = NpcDefine.EDirection.Left;
		}

		List<AcNpcController> npcList = FindNpc(npcId);
		if (npcList.Count == 0)
		{
			return;
		}
	
		foreach (AcNpcController npc in npcList)
		{
			npc.SetDirection(dir);
		}
	}
	#endregion
	
	#region MSG_CMD_SET_NPC_DISP
	void CommandSetNpcDisp(MasterDataMessage.LcDataCommand aCommand)
	{
		uint npcId = (uint)aCommand.Params[0];
		// Params[1] == 0 means show and any nonzero value means hide, the reverse of a true/false
		// flag.
		bool visible = (aCommand.Params[1] == 0);

		List<AcNpcController> npcList = FindNpc(npcId);
		if (npcList.Count == 0)
		{
			return;
		}
		
		foreach (AcNpcController npc in npcList)
		{
			npc.SetVisible(visible);
		}
	}
	#endregion

	#region MSG_CMD_SET_NPC_EFFECT
	void CommandSetNpcEffect(MasterDataMessage.LcDataCommand aCommand)
	{
		// The effect emitter has to be on this same object; without it the command is ignored.
		AcMessageEffect msgEffect = gameObject.GetComponent<AcMessageEffect>();
		if (msgEffect == null)
		{
			return;
		}
		
		uint npcId = (uint)aCommand.Params[0];
		int layerType = aCommand.Params[1];

		List<AcNpcController> npcList = FindNpc(npcId);
		if (npcList.Count == 0)
		{
			return;
		}
		
		foreach (AcNpcController npc in npcList)
		{
			// Emits one effect of layer type Params[1] at each NPC that matches the id.
			msgEffect.EmitEffect(layerType, npc.gameObject.transform);
		}
	}
	#endregion
	
	#region MSG_CMD_PLAY_HERO_MOTION
	void CommandPlayHeroMotion(MasterDataMessage.LcDataCommand aCommand)
	{
		if (m_heroAnim == null)
		{
			return;
		}

		string animName = AcMasterDataFileId.GetFileName((uint)aCommand.Params[0]);
		// Params[0] is a file id that resolves to the animation name, cross-faded in over 0.2
		// seconds.
		m_heroAnim.Anim.CrossFade(animName, 0.2f);
	}
	#endregion
	
	#region MSG_CMD_SET_HERO_DIR
	void CommandSetHeroDirection(MasterDataMessage.LcDataCommand aCommand)
	{
		if (m_heroAnim == null)
		{
			return;
		}
		
		// Params[0] == 0 turns the hero right; any other value turns it left.
		if (aCommand.Params[0] == 0)
		{
			m_heroAnim.SetDirRight();
		}
		else
		{
			m_heroAnim.SetDirLeft();
		}
	}
	#endregion
	
	#region MSG_CMD_SET_HERO_DISP
	IEnumerator CommandSetHeroDisp(MasterDataMessage.LcDataCommand aCommand)
	{
		if (m_heroAnim == null)
		{
			yield break;
		}
		
		// 0 means visible. The hero's own coroutine is started but not awaited, so the loop does
		// not wait for the change to finish.
		bool visible = (aCommand.Params[0] == 0);
		if (visible)
		{
			StartCoroutine(m_heroAnim.SetHeroVisible());
		}
		else
		{
			StartCoroutine(m_heroAnim.SetHeroInvisible());
		}
	}
	#endregion
	
	#region MSG_CMD_SET_HERO_EFFECT
	void CommandSetHeroEffect(MasterDataMessage.LcDataCommand aCommand)
	{
		AcMessageEffect msgEffect = gameObject.GetComponent<AcMessageEffect>();
		if (msgEffect == null || m_heroAnim == null)
		{
			return;
		}
		
		// Params[0] is the effect layer type, emitted at the hero's transform.
		int layerType = aCommand.Params[0];
	
		msgEffect.EmitEffect(layerType, m_heroAnim.gameObject.transform);
	}
	#endregion

	#region MSG_CMD_SHAKE
	IEnumerator CommandShake(MasterDataMessage.LcDataCommand aCommand)
	{
		if (m_mainCamera == null)
		{
			yield break;
		}

		Transform transform = m_mainCamera.gameObject.transform;
		// The starting local position is restored when the shake ends. A duration of 0 skips the
		// loop and leaves the camera where it was.
		Vector3 defaultPos = transform.localPosition;

		// エフェクトを掛ける時間.
		float totalTime = aCommand.Params[0] / 1000.0f;
		
		// 経過時間.
		float nowTime = 0.0f;
		int nowPos = 0;

		while (nowTime < totalTime)
		{
			// Strength falls linearly from 1 to 0. With Params[0] = 500, at 0.25 s the strength is
			// 0.5 and a right step offsets the camera 1 × 0.5 × 0.1 = 0.05 units.
			float magnitude = 1.0f - (nowTime / totalTime);

			transform.localPosition =
				defaultPos + m_listShakePos[nowPos] * magnitude * 0.1f;

			if (++nowPos >= m_listShakePos.Count)
			{
				nowPos = 0;
			}

			// Time.deltaTime is added after the offset is applied, so the first frame always
			// shakes at full strength.
			nowTime += Time.deltaTime;
			yield return 0;
		}
		
		transform.localPosition = defaultPos;
	}
	#endregion

	#region MSG_CMD_SHAKE_WINDOW
	IEnumerator CommandShakeWindow(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcMessageWindow>.IsValid)
		{
			yield break;
		}
		
		// Shakes the message window panel rather than the camera.
		Transform transform =
			Singleton<AcMessageWindow>.Instance.Panel.gameObject.transform;
		Vector3 defaultPos = transform.localPosition;
		
		// エフェクトを掛ける時間.
		float totalTime = aCommand.Params[0] / 1000.0f;
		
		// 経過時間.
		float nowTime = 0.0f;
		int nowPos = 0;
		
		while (nowTime < totalTime)
		{
			// Same falloff as the camera shake. With a strength of 0.5 a side step moves the panel
			// 1 × 0.5 × 10 = 5 units.
			float magnitude = 1.0f - (nowTime / totalTime);
			
			transform.localPosition =
				defaultPos + m_listShakePos[nowPos] * magnitude * 10.0f;
			
			if (++nowPos >= m_listShakePos.Count)
			{
				nowPos = 0;
			}
			
			nowTime += Time.deltaTime;
			yield return 0;
		}
		
		transform.localPosition = defaultPos;
	}
	#endregion
	
	#region MSG_CMD_REOPEN
	void CommandReOpen(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcMessageWindow>.IsValid)
		{
			return;
		}
		
		// The flag is set before the close, so the close handler sees it and reopens the window
		// instead of finishing.
		m_isWaitReOpen = true;
		Singleton<AcMessageWindow>.Instance.WindowClose();
	}
	#endregion

	#region MSG_CMD_SET_FLAG
	/// <summary>
	/// フラグセット.
	/// </summary>
	void CommandSetFlag(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!SingletonDontDestroyGameObject<AcSequenceManager>.IsValid)
		{
			return;
		}

		uint flagId = (uint)aCommand.Params[0];
		// Params[0] is the flag id; any nonzero Params[1] turns the flag on.
		bool isOn = (aCommand.Params[1] != 0);
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.SetMessageFlag(flagId, isOn);
	}
	#endregion

	#region MSG_CMD_IF_FLAG
	/// <summary>
	/// フラグ分岐.
	/// </summary>
	void CommandIfFlag(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!SingletonDontDestroyGameObject<AcSequenceManager>.IsValid)
		{
			return;
		}

		uint flagId = (uint)aCommand.Params[0];
		int label = 0;
		// A cleared flag jumps to Params[1] and a set flag to Params[2]. For example, Params {12,
		// 3, 4} with flag 12 off calls Goto(3).
		if (!SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMessageFlag(flagId))
		{
			label = aCommand.Params[1];
		}
		else
		{
			label = aCommand.Params[2];
		}

		Goto(label);
	}
	#endregion

	#region MSG_CMD_SET_CAMERA_TARGET
	IEnumerator CommandSetCameraTarget(MasterDataMessage.LcDataCommand aCommand)
	{
		// Paramsから、カメラのターゲットIDを作る.
		List<uint> targetIdList = new List<uint>();
		// Every parameter is taken as a target NPC id.
		for (int i = 0; i < aCommand.Params.Length; ++i)
		{
			targetIdList.Add((uint)aCommand.Params[i]);
		}
		
		// ターゲットを検索する.
		m_cameraTarget.Clear();
		foreach (AcNpcController npc in m_ncpArray)
		{
			// NPCs with id 0 can never be targets.
			if (npc.NpcRecord.NpcId == 0)
			{
				continue;
			}

			foreach (uint id in targetIdList)
			{
				if (npc.NpcRecord.NpcId == id)
				{
					// Targets keep the order of m_ncpArray, not the order of the ids. The break
					// stops one NPC from being added twice.
					m_cameraTarget.Add(npc);
					break;
				}
			}
		}
		
		// AcMessageCameraControllerに変更を伝える.
		if (CallbackCameraChange == null || m_cameraType == 0)
		{
			// The new targets are stored but only reported once a TALK has set a nonzero camera
			// type. That TALK passes them on itself.
			yield break;
		}
		
		CallbackCameraChange(m_cameraType, m_cameraTarget.ToArray());
	}

	/// <summary>
	/// Camera type currently in effect, 0 when none has been set during this message.
	/// </summary>
	public uint CameraType
	{
		get { return m_cameraType; }
	}

	/// <summary>
	/// Returns the live list, not a copy.
	/// </summary>
	public List<AcNpcController> CameraTarget
	{
		get { return m_cameraTarget; }
	}

	/// <summary>
	/// Called with the camera type and the targets whenever TALK changes the camera type or
	/// SET_CAMERA_TARGET runs with a type already set.
	/// </summary>
	public System.Action<uint, AcNpcController[]> CallbackCameraChange = null;
	/// <summary>
	/// Called on the final window close, before "MessageFinished" is sent.
	/// </summary>
	public System.Action CallbackCameraReturn = null;
	#endregion

	#region MSG_CMD_OPEN_HELP
	IEnumerator CommandOpenHelp(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcHelpPanel>.IsValid)
		{
			yield break;
		}
		
		bool closeHelp = false;
		// Params[0] is the help id; the loop below holds until the help close callback runs.
		Singleton<AcHelpPanel>.Instance.OpenHelp
		(
			(uint)aCommand.Params[0],
			() =>
			{
				closeHelp = true;
			}
		);
		
		// ヘルプが閉じるまで処理停止.
		while (!closeHelp)
		{
			yield return 0;
		}
	}
	#endregion

	#region MSG_CMD_EFFECT_QUEST_CLEAR
	IEnumerator CommandEffectQuestClear(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcQuestEffectPanel>.IsValid)
		{
			yield break;
		}
		
		// Params[0] is a quest number. If it has no record the effect shows an empty name and no
		// reward dialog opens.
		int questId = aCommand.Params[0];
		AcMasterDataQuestRecord questRecord =
			Singleton<AcMasterDataQuest>.Instance.GetRecordByQuestNumber((uint)questId);
		string questName = string.Empty;
		if (questRecord != null)
		{
			questName = AcMasterDataText.GetText(questRecord.QuestNameKey);
		}
		
		bool isFinish = false;
		Singleton<AcQuestEffectPanel>.Instance.StartEffect
		(
			AcQuestEffectPanel.EffectType.QuestClear,
			questName,
			() =>
			{
				isFinish = true;
			}
		);
		
		// エフェクト終了まで処理停止.
		while (!isFinish)
		{
			yield return 0;
		}

		// クリア報酬を獲得した場合は、その結果表示.
		if (Singleton<AcQuestPanel>.IsValid &&
			questRecord != null && questRecord.RewardId > 0)
		{
			// The result dialog opens only when the quest panel exists and the quest has a
			// positive RewardId.
			bool isClose = false;
			Singleton<AcQuestPanel>.Instance.OpenResultDialog
			(
				questId,
				() =>
				{
					isClose = true;
				}
			);

			// 結果表示終了まで処理停止.
			do
			{
				// The do-while yields at least one frame before checking isClose.
				yield return 0;
			} while (!isClose);
		}
	}
	#endregion

	#region MSG_CMD_EFFECT_QUEST_START
	IEnumerator CommandEffectQuestStart(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcQuestEffectPanel>.IsValid)
		{
			yield break;
		}
		
		// Same lookup as the clear effect, but there is no reward step afterwards.
		int questId = aCommand.Params[0];
		AcMasterDataQuestRecord questRecord =
			Singleton<AcMasterDataQuest>.Instance.GetRecordByQuestNumber((uint)questId);
		string questName = string.Empty;
		if (questRecord != null)
		{
			questName = AcMasterDataText.GetText(questRecord.QuestNameKey);
		}
		
		bool isFinish = false;
		Singleton<AcQuestEffectPanel>.Instance.StartEffect
		(
			AcQuestEffectPanel.EffectType.QuestStart,
			questName,
			() =>
			{
				isFinish = true;
			}
		);
		
		// エフェクト終了まで処理停止.
		while (!isFinish)
		{
			yield return 0;
		}
	}
	#endregion

	#region MSG_CMD_OPEN_TUTORIAL
	/// <summary>
	/// チュートリアルを開くリクエスト.
	/// </summary>
	void CommandOpenTutorial(MasterDataMessage.LcDataCommand aCommand)
	{
		// Only records the request, with no range check on the cast. FinishedAction opens the
		// tutorial after the final close.
		m_requestTutorialType = (MasterDataSequence.ETutorialType)aCommand.Params[0];
	}
	#endregion

	#region MSG_CMD_OPEN_OK_WINDOW
	IEnumerator CommandOpenOkWindow(MasterDataMessage.LcDataCommand aCommand)
	{
		if (!Singleton<AcYesNoWindow>.IsValid)
		{
			yield break;
		}

		bool closeWindow = false;
		// ParamsTxt[0] and ParamsTxt[1] are text keys passed to the window. The callback's OK
		// value is ignored; any close ends the wait.
		Singleton<AcYesNoWindow>.Instance.OpenYesOnly
		(
			GetText(aCommand.ParamsTxt[0]),
			GetText(aCommand.ParamsTxt[1]),
			(bool aIsOk) =>
				{
					closeWindow = true;
				},
			null,
			true
		);
		// ParamsTxt[2] is the button label text key; the second button label is left empty.
		Singleton<AcYesNoWindow>.Instance.SetButtonText(GetText(aCommand.ParamsTxt[2]), string.Empty);
		
		while (!closeWindow)
		{
			yield return 0;
		}
	}
	#endregion

	#region MSG_CMD_CALL_FUNCTION
	void CommandCallFunction(MasterDataMessage.LcDataCommand aCommand)
	{
		// Ignores the command's parameters and always makes this same call.
		Singleton<AcMapManager>.Instance.NotifyMappingAccountTrig();
	}
	#endregion

	#region MSG_WIN_TALK
	void CommandTalk(MasterDataMessage.LcDataCommand aCommand)
	{
		// isNext tells the window that another line follows. With a TALK or TALK_RANDOM next, this
		// line and the next are chained.
		bool isNext = false;
		
		m_isMessageTyping = true;
		m_isWaitClick = true;
		
		// 次のコマンドが同じなら、ここで処理を終了する.
		MasterDataMessage.LcDataCommand nextCommand = GetNextCommand();
		if (nextCommand != null)
		{
			if (nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_TALK ||
				nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_TALK_RANDOM)
			{
				isNext = true;
			}
			else if (nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_CHOICE)
			{
				// When a CHOICE follows, no click is awaited, so the choice dialog opens as soon
				// as typing ends.
				m_isWaitClick = false;
				isNext = true;
			}
		}

		// Params[0] is the speaker's NPC id, which supplies the default name and the voice sound.
		AcMasterDataNpcRecord npcRecord =
			Singleton<AcMasterDataNpc>.Instance.GetRecord((uint)aCommand.Params[0]);
		string name = string.Empty;
		if (!string.IsNullOrEmpty(aCommand.NameKey))
		{
			// A NameKey on the command overrides the NPC record's name.
			name = GetText(aCommand.NameKey);
		}
		else if (Singleton<AcMasterDataNpc>.IsValid && npcRecord != null)
		{
			name = GetText(npcRecord.NameKey);
		}

		// カメラタイプを設定する
		if (aCommand.Params[2] != 0)
		{
			// A nonzero Params[2] that differs from the current type is reported, then stored.
			// From type 0, Params[2] = 2 calls the callback with 2; a later TALK with 2 reports
			// nothing.
			uint cameraType = (uint)aCommand.Params[2];
			if (cameraType != m_cameraType)
			{
				// AcMessageCameraControllerに変更を伝える.
				if (CallbackCameraChange != null)
				{
					CallbackCameraChange(cameraType, m_cameraTarget.ToArray());
				}
				m_cameraType = cameraType;
			}
		}
		// Without an NPC record the sound id stays 0.
		uint sound = 0;
		if (npcRecord != null)
		{
			sound = npcRecord.MessageSound;
		}
		string message = GetText(aCommand.TextKey);
		Singleton<AcMessageWindow>.Instance.SetMessage(message, isNext, name, sound);
	}
	#endregion

	#region MSG_WIN_TALK_RANDOM
	void CommandTalkRandom(MasterDataMessage.LcDataCommand aCommand)
	{
		bool isNext = false;
		
		m_isMessageTyping = true;
		m_isWaitClick = true;
		
		// 次のコマンドが同じなら、ここで処理を終了する.
		MasterDataMessage.LcDataCommand nextCommand = GetNextCommand();
		if (nextCommand != null)
		{
			if (nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_TALK ||
				nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_TALK_RANDOM)
			{
				isNext = true;
			}
			else if (nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_CHOICE)
			{
				m_isWaitClick = false;
				isNext = true;
			}
		}
		
		AcMasterDataNpcRecord npcRecord =
			Singleton<AcMasterDataNpc>.Instance.GetRecord((uint)aCommand.Params[0]);
		string name = string.Empty;
		if (!string.IsNullOrEmpty(aCommand.NameKey))
		{
			name = GetText(aCommand.NameKey);
		}
		else if (Singleton<AcMasterDataNpc>.IsValid && npcRecord != null)
		{
			name = GetText(npcRecord.NameKey);
		}
		uint sound = 0;
		if (npcRecord != null)
		{
			sound = npcRecord.MessageSound;
		}
		// Params[3] is the random message id to use.
		int randomId = aCommand.Params[3];

		// マップシーンでは、NPCに割り当て済みのランダムメッセージを表示する.
		if (Application.loadedLevelName == "Map")
		{
			// 受動情報から、今読んでいるランダムメッセージIDを取得する。取得できなかった場合は、無視する.
			NpcDefine.LcMapNpcInfo[] npcInfos = SingletonDontDestroyGameObject<AcSequenceManager>.Instance.GetMapNpcArray();
			// Picks the first map NPC entry whose id matches the speaker.
			NpcDefine.LcMapNpcInfo npcInfo = npcInfos.FirstOrDefault((NpcDefine.LcMapNpcInfo npc) =>
			{
				return npc.NpcRecord.NpcId == (uint)aCommand.Params[0];
			}
			);
			// Without an assigned message nothing is shown, and the typing and click flags are
			// cleared.
			if (npcInfo == null || npcInfo.MessageInfo == null || npcInfo.MessageInfo.RandomMsg == null)
			{
				m_isMessageTyping = false;
				m_isWaitClick = false;
				return;
			}

			// Shows the message that was already assigned to this NPC, not the one named by
			// Params[3].
			string targetMessage = AcGameUtility.ConvertText(npcInfo.MessageInfo.RandomMsg.TextKey);
			Singleton<AcMessageWindow>.Instance.SetMessage(targetMessage, isNext, name, sound);

			// ランダムメッセージウィンドウ側と共用する、既読リストに今回のランダムメッセージIDを登録する.
			Singleton<AcRandomMsgManager>.Instance.AddAlreadyReadId((int)npcInfo.MessageInfo.RandomMsg.Id);

			// NPCIDをキーにしてNPC受発注クラスに蓄えているランダムメッセージIDを、今回のランダムメッセージIDに更新する.
			var record = Singleton<AcMasterDataRandomMsg>.Instance.GetRandomRecord((uint)randomId);
			// Replaces the NPC's assigned message with the Params[3] record, so that record is
			// what shows next time.
			npcInfo.MessageInfo.RandomMsg = record;
		}
		else
		{
			var record = Singleton<AcMasterDataRandomMsg>.Instance.GetRandomRecord((uint)randomId);
			// Outside the map scene the Params[3] record is shown directly.
			string message = AcGameUtility.ConvertText(record.TextKey);
			Singleton<AcMessageWindow>.Instance.SetMessage(message, isNext, name, sound);
		}
	}
	#endregion

	#region MSG_WIN_CHOICE
	void CommandChoice(MasterDataMessage.LcDataCommand aCommand)
	{
		m_listChoiceLabel.Clear();
		
		string messageYes = string.Empty;
		string messageNo = string.Empty;
		messageYes = GetText(aCommand.TextKey);
		// The first CHOICE gives the yes text and its jump label from Params[0].
		m_listChoiceLabel.Add(aCommand.Params[0]);
		
		MasterDataMessage.LcDataCommand nextCommand = GetNextCommand();
		if (nextCommand != null && nextCommand.Command == MasterDataMessage.ECommandType.MSG_WIN_CHOICE)
		{
			messageNo = GetText(nextCommand.TextKey);
			// A CHOICE right after it gives the no text and label. Advancing m_nowPoint here makes
			// the loop's ++ skip that command. With CHOICE at index 1 and 2, the loop resumes from
			// 3 unless a choice jumps.
			m_listChoiceLabel.Add(nextCommand.Params[0]);
			++m_nowPoint;
		}
		
		// With a single CHOICE the no text is empty and ChoiceNo ignores presses, because only one
		// label exists.
		Singleton<AcYesNoDialog>.Instance.WindowOpen(messageYes, messageNo);
		m_isWaitChoice = true;
	}
	#endregion
	
	#region MSG_MOV_STAGE
	void CommandMoveStage(MasterDataMessage.LcDataCommand aCommand)
	{
		// Needs stage id, move type and floor; with fewer parameters the command is ignored.
		if (aCommand.Params == null || aCommand.Params.Length < 3)
		{
			return;
		}

		int stageId = aCommand.Params[0];
		MasterDataSequence.EMoveType moveType = (MasterDataSequence.EMoveType)aCommand.Params[1];
		int floor = aCommand.Params[2];

		m_finishedAction = new AcMessageFinishedAction()
		{
			ActionType = AcMessageFinishedAction.EActionType.ChangeSceneStage,
			StageId = stageId,
			MoveType = moveType,
			Floor = floor
		};
		// Closes the message now; the scene change itself waits for MessageWindowClose and
		// FinishedAction.
		CommandEnd();
	}
	#endregion

	#region MSG_MOV_MAP
	void CommandMoveMap(MasterDataMessage.LcDataCommand aCommand)
	{
		// Needs stage id and move type; with fewer parameters the command is ignored.
		if (aCommand.Params == null || aCommand.Params.Length < 2)
		{
			return;
		}
		
		int stageId = aCommand.Params[0];
		MasterDataSequence.EMoveType moveType = (MasterDataSequence.EMoveType)aCommand.Params[1];
		
		m_finishedAction = new AcMessageFinishedAction()
		{
			ActionType = AcMessageFinishedAction.EActionType.ChangeSceneMap,
			StageId = stageId,
			MoveType = moveType
		};
		
		CommandEnd();
	}
	#endregion
	
	#region MSG_MOV_WORLDMAP
	void CommandMoveWorldMap(MasterDataMessage.LcDataCommand aCommand)
	{
		// At least one parameter is required even though none is read; StageId stays 0 for this
		// move.
		if (aCommand.Params == null || aCommand.Params.Length < 1)
		{
			return;
		}
		
		// MoveTypeはとりあえず通常移動.
		m_finishedAction = new AcMessageFinishedAction()
		{
			ActionType = AcMessageFinishedAction.EActionType.ChangeSceneWorldMap,
			MoveType = MasterDataSequence.EMoveType.MOV_TYPE_NORMAL
		};
		
		CommandEnd();
	}
	#endregion

	#region MSG_CMD_EXPLORATION_UNLOCK
	IEnumerator CommandUnlock(MasterDataMessage.LcDataCommand aCommand)
	{
		if (aCommand.Params == null || aCommand.Params.Length < 1)
		{
			yield break;
		}

		// Params[0] is the stage id; an unknown stage ends the command with nothing changed.
		uint stageId = (uint)aCommand.Params[0];
		Protocol.StageData data = SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapDataManager.GetStageData(stageId);

		if (data == null)
		{
			yield break;
		}

		// Unlocks the stage in memory, then stores it and waits for the store callback below.
		data.StageUnlock();

		// ステージデータを永続化する.
		bool isLoading = true;
		Protocol.ResultCode resultCode = Protocol.ResultCode.SUCCESS;
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapDataManager.StoreStageData(stageId, (Protocol.ResultCode aResultCode, Protocol.StageData aStageData) =>
		{
			resultCode = aResultCode;
			isLoading = false;
		});
		while (isLoading)
		{
			yield return null;
		}

		if(resultCode != Protocol.ResultCode.SUCCESS)
		{
			//永続化に失敗したらタイトルへ戻す
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition("Login");
			yield break;
		}

		//暗転中（画面では操作不可能になっているタイミング）に、ステージロック解除（＝敵インスタンス出現）を行い、瞬間的にステージ上に解除した敵が表示されるのを防ぐ
		SingletonDontDestroyGameObject<AcSequenceManager>.Instance.StageUnlock(stageId);
	}
	#endregion
	
	#region MSG_GIVE_ITEM
	void CommandGiveItem(MasterDataMessage.LcDataCommand aCommand)
	{
		if (aCommand.Params == null || aCommand.Params.Length < 1)
		{
			return;
		}

		uint itemId = (uint)aCommand.Params[0];
		// Params[0] is the item id; the owned-item list is saved right after the add.
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.AddItemOwn(
			itemId,
			null,
			0);
		SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SaveItemOwnList();
	}
	#endregion
	
	#region 終了処理
	void CommandEnd()
	{
		if (m_isResumeBgm)
		{
			// Cross-fades back over 3 seconds only if the current BGM name differs from the main
			// resume clip, so a BGM already playing is not restarted.
			if (Singleton<SoundManager>.IsValid &&
				Singleton<SoundManager>.Instance.CurrentBgmName != m_resumeBgmClip[1].name)
			{
				Singleton<SoundManager>.Instance.CrossFadeAsBgm(
				m_resumeBgmClip[0],
				m_resumeBgmClip[1],
				3.0f,
				true,
				0f);
			}
			m_isResumeBgm = false;
		}
		
		// m_isRunning stays true here. It is cleared only in FinishedAction after the final close.
		IsPlaying = false;
		// The work after a close (events, scene change, tutorial) is in MessageWindowClose, not
		// here.
		Singleton<AcMessageWindow>.Instance.WindowClose();
	}
	#endregion

	#region 次に進むためのコマンド取得
	/// <summary>
	/// ラベルへ移動.
	/// </summary>
	/// <param name="aLabel"></param>
	private void Goto(int aLabel)
	{
		// An unknown label is ignored, and the caller's flow carries on in order.
		if (!m_dictLabel.ContainsKey(aLabel))
		{
			return;
		}
		
		// ラベルの次の行を実行するので、ラベル自体を実行し、
		// ループを進める際に次の行を実行してくれるはず.
		m_nowPoint = m_dictLabel[aLabel];
	}

	/// <summary>
	/// 今のコマンド取得.
	/// </summary>
	private MasterDataMessage.LcDataCommand GetCommand()
	{
		if (m_messageData == null || m_messageData.Commands == null)
		{
			return null;
		}

		// Running past the last command returns null, which ends the StartProc loop.
		if (m_nowPoint >= m_messageData.Commands.Count)
		{
			return null;
		}

		return m_messageData.Commands[m_nowPoint];
	}

	/// <summary>
	/// 次のコマンド取得.
	/// </summary>
	private MasterDataMessage.LcDataCommand GetNextCommand()
	{
		if (m_messageData == null || m_messageData.Commands == null)
		{
			return null;
		}
		
		// Lookahead one past m_nowPoint; null when the current command is the last.
		if (m_nowPoint + 1 >= m_messageData.Commands.Count)
		{
			return null;
		}
		
		return m_messageData.Commands[m_nowPoint + 1];
	}
	#endregion

	#region ヘルパメソッド
	/// <summary>
	/// 表示文字を取得.
	/// </summary>
	/// <param name="aKey"></param>
	/// <returns></returns>
	private string GetText(string aKey)
	{
		// Looks up the key, turns the two-character sequence backslash-n into a real newline, and
		// replaces "#hero" with the user's name.
		string text = AcMasterDataText.GetText(aKey);
		
		// 改行コード（キー上は￥￥n　表示上は￥n）を変更する.
		text = text.Replace("\\n", "\n");
		
		// #heroを主人公の名前に変更する.
		text = text.Replace("#hero",
							SingletonDontDestroyGameObject
							<DataHolderNew>.Instance.UserData.Name);
		
		return (string)text;
	}
	
	/// <summary>
	/// Returns every NPC in the snapshot with the given id, since several may share one. The list
	/// is empty when there is no snapshot or no match.
	/// </summary>
	private List<AcNpcController> FindNpc(uint aNpcId)
	{
		List<AcNpcController> ret = new List<AcNpcController>();
		
		if (m_ncpArray == null || m_ncpArray.Length == 0)
		{
			return ret;
		}
		
		foreach (AcNpcController npc in m_ncpArray)
		{
			if (npc.NpcRecord.NpcId == aNpcId)
			{
				ret.Add(npc);
				continue;
			}
		}
		
		return ret;
	}
	#endregion

	#region プロセスリセット
	/// <summary>
	/// True from Play until FinishedAction, which is longer than IsPlaying.
	/// </summary>
	public bool IsRunning
	{
		get { return m_isRunning; }
	}

	/// <summary>
	/// TalkContinue value of the message most recently passed to Play.
	/// </summary>
	public bool IsTalkContinue
	{
		get { return m_isTalkContinue; }
	}

	private bool m_isRunning = false;
	private bool m_isTalkContinue = false;
	#endregion

	#region 文字送り終了
	void MessageComplete()
	{
		// Releases the first wait loop in StartProc once the text has finished typing.
		m_isMessageTyping = false;
	}
	#endregion
	
	#region クリック時処理
	void MessageWindowClick()
	{
		// 文字送り中、もしくは再オープン中はクリックを受け付けない.
		if (m_isMessageTyping || m_isWaitReOpen)
		{
			// Clicks during typing or a reopen are dropped, so one click cannot both finish the
			// text and skip the click wait.
			return;
		}

		m_isWaitClick = false;
	}
	#endregion

	#region ウインドウ開始時処理
	void MessageWindowOpen()
	{
		// Ends the reopen wait that CommandReOpen started.
		m_isWaitReOpen = false;
	}
	#endregion
	
	#region ウインドウ終了時処理
	void MessageWindowClose()
	{
		if (m_isWaitReOpen)
		{
			// A pending reopen turns this close into an immediate reopen; the message does not
			// finish.
			Singleton<AcMessageWindow>.Instance.WindowOpen();
		}
		else
		{
			if (CallbackCameraReturn != null)
			{
				CallbackCameraReturn();
			}

			SendEvent("MessageFinished");
			// Cleared before FinishedAction, so only a BLACKOUT move sets a new option.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.SceneChangeOption = null;
			FinishedAction();
		}
	}
	#endregion
	
	#region ウインドウ終了時アクション
	void FinishedAction()
	{
		// With no scene change queued, a requested tutorial opens. Otherwise the request is kept
		// for a later message.
		if (m_finishedAction == null)
		{
			// チュートリアルを開きます.
			if (m_requestTutorialType != MasterDataSequence.ETutorialType.None)
			{
				SingletonDontDestroyGameObject<AcSequenceManager>.Instance.OpenTutorial(m_requestTutorialType);
				m_requestTutorialType = MasterDataSequence.ETutorialType.None;
			}

			m_isRunning = false;
			return;
		}

		switch (m_finishedAction.ActionType)
		{
		// ワールドマップへ戻る.
		case AcMessageFinishedAction.EActionType.ChangeSceneWorldMap:
			// The world map move sets the map level to MAP, then changes to the "Map" scene.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.Level =
				AcMapData.ELevel.MAP;
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(
				"Map");
			break;
			
		// マップへ戻る.
		case AcMessageFinishedAction.EActionType.ChangeSceneMap:
			// The map move stores the target stage id before changing to the "Map" scene.
			SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.StageId = m_finishedAction.StageId;
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(
				"Map");
			break;
			
		// ステージへ移動する.
		case AcMessageFinishedAction.EActionType.ChangeSceneStage:
			// The stage move passes the stage id and floor directly to the scene change.
			Singleton<SceneManager>.Instance.ChangeSeceneWithCloseTransition(
				m_finishedAction.StageId,
				m_finishedAction.Floor);
			break;
		}

		switch (m_finishedAction.MoveType)
		{
			// 暗転から画面切り替え.
			case MasterDataSequence.EMoveType.MOV_TYPE_BLACKOUT:
			{
				// Only a blackout move leaves an option for the next scene. Normal moves keep the
				// null set in MessageWindowClose.
				SingletonDontDestroyGameObject<DataHolderNew>.Instance.SceneChangeOption =
					new AcSceneChangeOption
					{
						MoveType = m_finishedAction.MoveType,
					};
				break;
			}
				
			// 通常移動.
			default:
				break;
		}

		m_finishedAction = null;
		m_isRunning = false;
	}
	#endregion

	#region yes押下時の処理
	void ChoiceYes()
	{
		// Ignored unless a choice is pending.
		if (!m_isWaitChoice || m_listChoiceLabel.Count < 1)
		{
			return;
		}
		
		// Goto points m_nowPoint at the label. The loop's ++ then runs the command after it once
		// the cleared flag releases the wait.
		Goto(m_listChoiceLabel[0]);
		m_isWaitChoice = false;
	}
	#endregion
	
	#region no押下時の処理
	void ChoiceNo()
	{
		if (!m_isWaitChoice || m_listChoiceLabel.Count < 2)
		{
			// Needs a second label, so with a single CHOICE a No press does nothing and the wait
			// continues.
			return;
		}
		
		Goto(m_listChoiceLabel[1]);
		m_isWaitChoice = false;
	}
	#endregion

	#region sendmessage

	protected void SendEvent(string aEvent, object aParam = null)
	{
		// Nothing is sent with a null receiver or an empty event name.
		if (EventReceiver != null && !string.IsNullOrEmpty(aEvent))
		{
			// DontRequireReceiver makes Unity skip the error when the receiver has no matching
			// method.
			EventReceiver.SendMessage(aEvent, aParam, SendMessageOptions.DontRequireReceiver);
		}
	}

	#endregion
}
