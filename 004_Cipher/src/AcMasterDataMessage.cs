/*
 * Loads a message script from an asset bundle, parses it on a thread-pool worker and serves the
 * parsed messages by id. LoadScript sets LOADING and requests the bundle. The callback sets ERROR,
 * or sets LOADED and starts a coroutine that queues parsing and polls each frame until the work
 * reports complete, then sets COMPLETE. Parsing rebuilds m_dictMessageData from token rows. A
 * start row opens a message id, a continue row flags it, and any other row becomes a command on
 * the current message. GetMessageData reads the same dictionary the worker fills, so its results
 * before IsReady turns true may be partial.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;

public class AcMasterDataMessage : MonoBehaviour
{
	protected EMasterDataLoadState  m_masterDataLoadState;    //  マスターデータ読み込み状態
	private   Dictionary<int, MasterDataMessage.LcDataMessage>
			  m_dictMessageData = new Dictionary<int, MasterDataMessage.LcDataMessage>();
    private   string                m_scriptName;

    protected enum EMasterDataLoadState
    {
        NONE = 0,       // リソース：準備出来ていない
        LOADING,        // リソース：準備中
        ERROR,          // リソース：読み込みが出来ない事象発生
        LOADED,         // リソース：読み込んだ
        COMPLETE,       // リソース：データベース化されて使用可能
    };

	/// <summary>使用可能か</summary>
	public bool IsReady
	{
		get
		{
			return m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
		}
	}

	/// <summary>読み込む</summary>
    public void LoadScript(string aScriptName)
    {
        m_scriptName = aScriptName;

		m_masterDataLoadState	= EMasterDataLoadState.LOADING;
		
		string path = AcMasterDataText.GetText( EResourcePathKey.PATH_D_MASTER_DATA.ToString() );
		LcAssetBundleLoader.Instance.Load(path + m_scriptName, callbackAssetBundleLoad, false);
    }

	/// <summary>アセットバンドルの読み込みレスポンス</summary>
	private void callbackAssetBundleLoad(UnityEngine.Object aObject)
	{
		//	失敗
		var textAsset = aObject as AcTextAsset;
		// A missing asset, or one that is not an AcTextAsset, ends in ERROR with no parse started,
		// so IsReady stays false until LoadScript is called again.
		if( textAsset == null )
		{
			LcLogger.Error("error master data load : " + m_scriptName, 1);
			m_masterDataLoadState	= EMasterDataLoadState.ERROR;
			return;
		}
		
		m_masterDataLoadState	= EMasterDataLoadState.LOADED;
		
		StartCoroutine( StateLoadMasterData( textAsset ) );
	}
	
    /// <summary>パース</summary>
    private IEnumerator StateLoadMasterData( AcTextAsset textAsset )
    {
        // The text asset is passed as the work item's state and cast back in LoadMasterDataThread.
        LcThreadWork work = LcThreadPool.QueueUserWorkItem(new WaitCallback(LoadMasterDataThread), textAsset);

        while( ! work.IsComplete() )
        {
            yield return null;
        }

        m_masterDataLoadState	= EMasterDataLoadState.COMPLETE;
    }

    private void LoadMasterDataThread(object obj)
    {
		AcTextAsset textAsset = obj as AcTextAsset;
        var aDataArray = LoadTsvFile( textAsset );
        LoadMasterData(aDataArray);
    }

    /// <summary>メッセージデータ取得</summary>
    public MasterDataMessage.LcDataMessage GetMessageData(int aMessageId)
    {
        // An unknown id yields null rather than throwing.
        if (!m_dictMessageData.ContainsKey(aMessageId))
        {
            //  NOTE: セリフ表示系の処理側でメッセージの存在チェックをしていれば、ここを通ることは無い。
            return null;
        }

        return m_dictMessageData[aMessageId];
    }

	/// <summary>読み込んだデータを解析</summary>
	private void LoadMasterData(List<string[]> aDataArray)
	{
		MasterDataMessage.LcDataMessage dataMessage;
        // Cleared at the start of every parse, so a reload replaces earlier messages instead of
        // merging with them.
        m_dictMessageData.Clear();

        // Starts at -1, so continue and command rows that come before the first start row match no
        // entry and are dropped, unless a start row declared id -1.
        int messageId = -1;
        for ( int i = 0; i < aDataArray.Count; i++)
        {
            var columns = aDataArray[i];
            if (columns == null || columns.Length < 1)
            {
                continue;
            }

            // The first column of every non-empty row must parse as an int; int.Parse throws on
            // the worker thread otherwise.
            MasterDataMessage.ECommandType cmd = (MasterDataMessage.ECommandType)int.Parse(columns[0]);

            //  メッセージ定義開始
            if (cmd == MasterDataMessage.ECommandType.MSG_CMD_START)
            {
                //  新規定義に入ったので作成
                messageId = int.Parse(columns[1]);

                // On a duplicate id, messageId still switches to it, so the following rows append
                // to the first definition with that id.
                if (m_dictMessageData.ContainsKey(messageId))
                {
                    Debug.LogError("Message ID 重複: " + messageId);
                }
                else
                {
                    dataMessage = new MasterDataMessage.LcDataMessage() { Id = messageId };

                    m_dictMessageData.Add(messageId, dataMessage);
                }
            }
            //  セリフ続きフラグ
            else if (cmd == MasterDataMessage.ECommandType.MSG_FLG_TALK_CONTINUE)
            {
                if (m_dictMessageData.ContainsKey(messageId))
                {
                    m_dictMessageData[messageId].TalkContinue = true;
                }
            }
            //  コマンド
            else
            {
                var cmdData = CreateMessageCommand(columns);

                if (m_dictMessageData.ContainsKey(messageId))
                {
                    m_dictMessageData[messageId].Commands.Add(cmdData);
                }
            }
        }
	}

	/// <summary>コマンドリスト作成</summary>
    private MasterDataMessage.LcDataCommand CreateMessageCommand(string[] aColumns)
	{
        int idx = 0;

        // Column 0 is the command and columns 1 to 5 fill intParams. Absent columns stay 0, and a
        // cell TryParse rejects also becomes 0. For example, the row "10","3","x" gives command 10
        // with Params [3,0,0,0,0].
        MasterDataMessage.ECommandType cmd = (MasterDataMessage.ECommandType)int.Parse(aColumns[idx++]);
 
        // 数値型パラメータ
        int[] intParams = new int[5];
        for (int i = 0; i < intParams.Length; ++i)
        {
            if (idx >= aColumns.Length)
            {
                //  引数が無ければ抜ける
                break;
            }

            if (!string.IsNullOrEmpty(aColumns[idx]))
            {
                 int.TryParse(aColumns[idx], out intParams[i]);
            }
            ++idx;
        }
       
        // テキストパラメータ
        string[] txtParams = null;
        if (aColumns.Length > 1)
        {
            // Every column after the command is kept as text, so txtParams[3] and txtParams[4]
            // hold the same cells as textKey and nameKey.
            txtParams = new string[aColumns.Length - 1];
            Array.Copy(aColumns, 1, txtParams, 0, aColumns.Length - 1);
        }

        // ローカライズ Key（テキスト）
        string textKey = string.Empty;
        // A value of "0" in column 4 or 5 means no localization key, and the key is left empty.
        if (aColumns.Length > 4 && aColumns[4] != "0")
        {
            textKey = aColumns[4];
        }

        // ローカライズ Key（人名）
        string nameKey = string.Empty;
        if (aColumns.Length > 5 && aColumns[5] != "0")
        {
            nameKey = aColumns[5];
        }

        var cmdData = new MasterDataMessage.LcDataCommand(){Command = cmd, Params = intParams, ParamsTxt = txtParams, TextKey = textKey, NameKey = nameKey};

        return cmdData;
    }

	/// <summary>マスターデータ読み込み</summary>
    private List<string[]> LoadTsvFile(AcTextAsset textAsset)
    {
        char[] DELIMITER = new char[]{ '\t', '\r', '\n' };
		
        return LcUtility.SplitFileToTokenList( textAsset.text, DELIMITER, "#" );
    }
}
