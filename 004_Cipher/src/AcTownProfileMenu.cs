//-----------------------------------------------
//	町マイページ
//-----------------------------------------------
using UnityEngine;
using System.Collections;

/// <summary>
/// Lets the player edit a greeting and seven situational hero messages, and sends them to the
/// server when the window closes. Awake builds an input array whose index also serves as the
/// EHeroMessageId value. It sets character limits from master data, hooks each input's submit event
/// and registers the network callback. WindowOpen fills the inputs from the held user and message
/// data, and the submit handlers validate the text and set m_isChange. On close, a coroutine posts
/// the edits and waits for the callback to store a response header, then writes the values into
/// local data or offers a retry.
/// </summary>
public class AcTownProfileMenu : AcWindowBase<AcTownProfileMenu>
{
	[SerializeField]
	private UIPanel m_panelScroll;
	[SerializeField]
	private UILabel m_labelGreeting;
	[SerializeField]
	private UILabel m_labelTweetDying;
	[SerializeField]
	private UILabel m_labelTweetHungry;
	[SerializeField]
	private UILabel m_labelTweetHeal;
	[SerializeField]
	private UILabel m_labelTweetEat;
	[SerializeField]
	private UILabel m_labelTweetGrave;
	[SerializeField]
	private UILabel m_labelTweetTreasure;
	[SerializeField]
	private UILabel m_labelTweetIdle;
	[SerializeField]
	private UIInput m_inputGreeting;
	[SerializeField]
	private UIInput m_inputTweetDying;
	[SerializeField]
	private UIInput m_inputTweetHungry;
	[SerializeField]
	private UIInput m_inputTweetHeal;
	[SerializeField]
	private UIInput m_inputTweetEat;
	[SerializeField]
	private UIInput m_inputTweetGrave;
	[SerializeField]
	private UIInput m_inputTweetTreasure;
	[SerializeField]
	private UIInput m_inputTweetIdle;
	/// <summary>
	/// Set once an edit is accepted; it keeps IsOpen true until StateSaveChange finishes and clears
	/// it.
	/// </summary>
	private bool m_isChange;
	/// <summary>
	/// True while WindowOpen assigns values, so the submit handlers return without validating or
	/// marking a change.
	/// </summary>
	private bool m_isSetting;
	/// <summary>
	/// Each index is cast to EHeroMessageId in WindowOpen and StateSaveChange, so the order built
	/// in Awake must follow the enum's numbering.
	/// </summary>
	private UIInput[] m_inputTweetList;
	/// <summary>
	/// StateSaveChange nulls this before each request and polls it until
	/// OnChangeuserProfileCallback stores the response.
	/// </summary>
	private AcReceiveHeader m_changeUserProfileHeader;
	private Protocol.S2C_ChangeUserProfile m_changeUserProfileData;

	//----------------------------------------------------
	//	オープン中か
	//----------------------------------------------------
	public override bool IsOpen()
	{
		// The window still counts as open after the base close while a change is pending or being
		// saved.
		return base.IsOpen() || m_isChange;
	}

	//----------------------------------------------------
	//	ウィンドウオープン
	//----------------------------------------------------
	public override void WindowOpen()
	{
		AcHeroMessageData messageData;
		int length;
		int count;
		UIInput input;
		string message;

		messageData = DataHolderNew.Instance.HeroMessageData;
		m_isSetting = true;
		// 挨拶
		m_inputGreeting.value = message = DataHolderNew.Instance.UserData.Comment;
		// The loaded text is kept as defaultText and becomes the fallback when the input is
		// emptied, rejected or fails validation.
		m_inputGreeting.defaultText = message;
		// ツイート
		length = m_inputTweetList.Length;
		for(count = 0; count < length; ++count)
		{
			input = m_inputTweetList[count];
			if(input == null)continue;
			// The array position picks the message, so index 0 reads the DYING message given the
			// order set in Awake.
			input.value = message = messageData.GetMessage((EHeroMessageId)count);
			input.defaultText = message;
		}
		m_isChange = false;
		m_isSetting = false;
		
		base.WindowOpen();
	}

	//----------------------------------------------------
	//	ウィンドウクローズ
	//----------------------------------------------------
	public override void WindowClose()
	{
		if(m_isChange)
		{
			// The save coroutine runs on this component and is started before the base close.
			StartCoroutine(StateSaveChange());
		}
		base.WindowClose();
	}

	//----------------------------------------------------
	//	保存中
	//----------------------------------------------------
	private IEnumerator StateSaveChange()
	{
		AcIndicatorBase<AcActivityIndicator>.Begin();

		var userComment = new Protocol.UserComment();

		userComment.greeting = m_inputGreeting.value;
		
		int length = m_inputTweetList.Length;
		for(int count = 0; count < length; ++count)
		{
			var input = m_inputTweetList[count];
			if(input == null)continue;
			// Maps each array position to its protocol field, using the same index-to-enum cast as
			// WindowOpen.
			switch((EHeroMessageId)count)
			{
			case EHeroMessageId.DYING: userComment.danger	= input.value; break;
			case EHeroMessageId.HUNGRY: userComment.hungry= input.value; break;
			case EHeroMessageId.HEAL: userComment.use_recover_item= input.value; break;
			case EHeroMessageId.EAT: userComment.use_food	= input.value; break;
			case EHeroMessageId.GRAVE: userComment.get_coffin	= input.value; break;
			case EHeroMessageId.TREASURE: userComment.get_treasure= input.value; break;
			case EHeroMessageId.IDLE: userComment.wait= input.value; break;
			}
		}

		// Reset before sending, so the loop below waits for this response rather than a stale
		// header.
		m_changeUserProfileHeader = null;
		AcNetworkManager.RequestNetworkChangeUserProfile(userComment, null);
		// Polls once per frame with no timeout until the callback stores a header.
		while(m_changeUserProfileHeader == null)
		{
			yield return null;
		}

		AcIndicatorBase<AcActivityIndicator>.End();

		if(m_changeUserProfileHeader.Header.result_code == Protocol.ResultCode.SUCCESS)
		{
			var messageData = DataHolderNew.Instance.HeroMessageData;
			for(int count = 0; count < length; ++count)
			{
				var input = m_inputTweetList[count];
				if(input == null)continue;
				// The local cache is updated only after the server reports success, at the same
				// index used for GetMessage.
				messageData.MessageList[count] = input.value;
			}
			DataHolderNew.Instance.UserData.Comment = m_inputGreeting.value;
		}
		else
		{
			string message;
			string yesNoMessage;
			bool isEnd;
			bool isResult;

			// エラー時はリトライ確認
			message     = AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE");
			yesNoMessage= AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT");
			isEnd		= false;
			isResult	= false;
			// The yes/no callback records the choice and releases the wait loop below.
			Singleton<AcYesNoWindow>.Instance.OpenYesNo(message, yesNoMessage
				, (bool result)=>{isResult = result;isEnd = true;}
				, null, true);
			while(isEnd == false)yield return null;
			if(isResult)
			{
				// The retry starts a fresh coroutine that rebuilds the request from the current
				// inputs. Leaving via yield break keeps m_isChange true, so IsOpen stays true
				// during the retry.
				StartCoroutine(StateSaveChange());
				yield break;
			}
		}

		// Reached on success or when the retry is declined; a declined retry leaves the edits
		// unsaved and the local data unchanged.
		m_isChange = false;
	}

	//----------------------------------------------------
	//	デプス設定
	//----------------------------------------------------
	public void SetPanelDepth(int aDepth)
	{
		m_windowTweener.Panel.depth	= aDepth;
		// Puts the scroll panel one depth above the window panel, so with aDepth 10 the scroll
		// content draws at 11.
		m_panelScroll.depth			= aDepth + 1;
	}

	//----------------------------------------------------
	//	戻る
	//----------------------------------------------------
	public void OnClickBackButton()
	{
		WindowClose();
	}

	//----------------------------------------------------
	//	挨拶変更
	//----------------------------------------------------
	private void OnChangeGreeting()
	{
		if(m_isSetting)return;
		CheckInputText(m_inputGreeting);
		// NGワード
		if(AcMasterDataProhibitWord.IsMatchWord(m_inputGreeting.value))
		{
			var message		= AcGameUtility.ConvertText("TX_MP_MN_631400");
			var yesnomessage= AcGameUtility.ConvertText("TX_MP_MN_631500");
			Singleton<AcYesNoWindow>.Instance.OpenYesNo(message, yesnomessage, OnResultProhibitGreeting, null, true);
		}
		else m_isChange = true;
	}

	//----------------------------------------------------
	//	挨拶にNGワードを入れてしまった
	//----------------------------------------------------
	private void OnResultProhibitGreeting(bool aResult)
	{
		if(aResult)
		{
			// Answering yes keeps the flagged text and marks it for saving.
			m_isChange = true;
		}
		else
		{
			// Answering no restores the loaded greeting to both the label and the value without
			// marking a change.
			m_inputGreeting.label.text = m_inputGreeting.defaultText;
			m_inputGreeting.value = m_inputGreeting.defaultText;
		}
	}

	//----------------------------------------------------
	//	つぶやき変更
	//----------------------------------------------------
	private void OnChangeTweet()
	{
		if(m_isSetting)return;
		int length = m_inputTweetList.Length;
		for(int count = 0; count < length; ++count)
		{
			var input = m_inputTweetList[count];
			if(input == null)continue;
			// Every tweet input is checked, not only the one that was submitted.
			CheckInputText(input);
		}
		// Any tweet submit marks a change, even if the text is the same as before.
		m_isChange = true;
	}

	//----------------------------------------------------
	//	入力値確認
	//----------------------------------------------------
	private void CheckInputText(UIInput aInput)
	{
		// An empty input reverts to the text loaded when the window opened.
		if(string.IsNullOrEmpty(aInput.value)) aInput.value = aInput.defaultText;
		else
		{
			var buff	= aInput.value.ToCharArray();
			bool result	= false;
			int length	= buff.Length;

			// データサイズ確認
			if(length != m_inputGreeting.value.Length)
			{
				result = true;
			}

			var font	= aInput.label.bitmapFont;
			try
			{
				for(int count = 0; count < length; ++count)
				{
					// Each character with no glyph in the label's bitmap font becomes '?', so "ab"
					// followed by a missing symbol turns into "ab?".
					if(font.bmFont.GetGlyph((int)buff[count]) == null)
					{
						buff[count] = '?';
						result = true;
					}
				}
				if(result)
				{
					// The input is rewritten only when result was set above.
					aInput.value = new string(buff);
				}
			}
			catch
			{
				// INPUTでエラーが発生している
				LcLogger.Debug(aInput.name + " is not valid.");
				// On any exception the input reverts to its loaded text, and a notice is shown
				// whose answer callback does nothing.
				aInput.value = aInput.label.text = aInput.defaultText;
				var message		= AcGameUtility.ConvertText("TX_MP_MN_631200");
				var yesnomessage= AcGameUtility.ConvertText("TX_MP_MN_631300");
				Singleton<AcYesNoWindow>.Instance.OpenYesNo(message, yesnomessage
					, delegate(bool result){/*入力値が無効な文字列が混ざっている*/}
					, null, true);
			}
		}
	}

	//----------------------------------------------------
	//	初期化
	//----------------------------------------------------
	protected override void Awake()
	{
		base.Awake();

		int length;
		// These master-data limits become the characterLimit values and fill the "limit"
		// placeholder in the labels.
		int greetLength		= Singleton<AcMasterDataAll>.Instance.GetValue("MN_PROF_GREET_TEXT_MAX");
		int tweetLength		= Singleton<AcMasterDataAll>.Instance.GetValue("MN_PROF_MUTTER_TEXT_MAX");

		// 挨拶
		m_inputGreeting.onSubmit.Add(new EventDelegate(OnChangeGreeting));
		m_inputGreeting.characterLimit	= greetLength;
		m_labelGreeting.text			= AcGameUtility.ConvertText("TX_MP_MN_632000", "limit", greetLength.ToString());

		// つぶやき
		var tweetTextList	= new UILabel[]
		{
			m_labelTweetDying, m_labelTweetHungry, m_labelTweetHeal,
			m_labelTweetEat, m_labelTweetGrave, m_labelTweetTreasure,
			m_labelTweetIdle
		};
		var tweetMessageIdList  = new string[]
		{
			"TX_MP_MN_633000", "TX_MP_MN_634000", "TX_MP_MN_635000",
			"TX_MP_MN_636000", "TX_MP_MN_637000", "TX_MP_MN_638000",
			"TX_MP_MN_639000"
		};
		length		= tweetTextList.Length;
		var length2 = tweetLength.ToString();
		for(int count = 0; count < length; ++count)
		{
			// Each label gets its text ID with the tweet limit substituted, so both arrays must
			// have the same length and order.
			tweetTextList[count].text = AcGameUtility.ConvertText(tweetMessageIdList[count], "limit", length2);
		}
		// The order DYING through IDLE must match the EHeroMessageId numbering used in the casts.
		m_inputTweetList = new UIInput[]{
			m_inputTweetDying, m_inputTweetHungry, m_inputTweetHeal, 
			m_inputTweetEat, m_inputTweetGrave, m_inputTweetTreasure, m_inputTweetIdle
		};
		length = m_inputTweetList.Length;
		for(int count = 0; count < length; ++count)
		{
			var inputText = m_inputTweetList[count];
			if(inputText == null)continue;
			inputText.onSubmit.Add(new EventDelegate(OnChangeTweet));
			inputText.characterLimit = tweetLength;
		}

		// ネットのコールバック
		AcNetworkManager.RegistNetworkCallbackChangeUserProfile(OnChangeuserProfileCallback);
	}

	//----------------------------------------------------
	//	更新
	//----------------------------------------------------
	private void Update()
	{
		// The scroll panel copies the window panel's alpha every frame so it fades together with
		// the window.
		m_panelScroll.alpha = m_windowTweener.Panel.alpha;
	}
	private void OnDestroy()
	{
		// ネットのコールバック
		AcNetworkManager.UnregistNetworkCallbackChangeUserProfile(OnChangeuserProfileCallback);
	}
	
	//----------------------------
	//	ユーザー変更
	//----------------------------
	private ENetworkReceiveCallbackResult OnChangeuserProfileCallback(AcReceiveHeader aHeader, Protocol.S2C_ChangeUserProfile aData)
	{
		// Storing the header is what ends StateSaveChange's wait; the stored data is not read in
		// this class.
		m_changeUserProfileHeader = aHeader;
		m_changeUserProfileData  = aData;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
