/*
 * Loads one sequence script from an asset bundle and parses it on a worker thread into sequences
 * keyed by Id. LoadScript sets LOADING and asks LcAssetBundleLoader for the file.
 * callbackAssetBundleLoad sets ERROR if the asset is not a text asset; otherwise it sets LOADED
 * and queues LoadMasterDataThread with the text. The worker groups commands under the latest
 * SEQ_INIT, then publishes the dictionary and sets COMPLETE, and only then does IsReady become
 * true.
 */
using System.Collections.Generic;
using System.Threading;
using MasterDataSequence;

/// <summary>
/// シーケンススクリプト1本。SEQ_INIT の行から次の SEQ_INIT の前までが1つのシーケンス
/// </summary>
public class AcMasterDataSequence
{
	private enum EMasterDataLoadState
	{
		NONE = 0,
		LOADING,
		ERROR,
		LOADED,
		COMPLETE,
	}

	/// <summary>
	/// Volatile because the worker thread writes it and the main thread reads it through IsReady.
	/// </summary>
	private volatile EMasterDataLoadState m_masterDataLoadState = EMasterDataLoadState.NONE;
	private string m_scriptName;
	/// <summary>
	/// Replaced whole by the worker. Until a load completes it holds the initial empty dictionary,
	/// or the one from an earlier load.
	/// </summary>
	private Dictionary<int, LcDataSequence> m_sequenceData = new Dictionary<int, LcDataSequence>();

	/// <summary>使用可能か</summary>
	public bool IsReady
	{
		get { return m_masterDataLoadState == EMasterDataLoadState.COMPLETE; }
	}

	/// <summary>シーケンス Id → シーケンス</summary>
	public Dictionary<int, LcDataSequence> SequenceData
	{
		get { return m_sequenceData; }
	}

	/// <summary>読み込む</summary>
	public void LoadScript(string aScriptName)
	{
		// Calling again starts a new load: IsReady turns false, while the old dictionary stays
		// readable until the new one is published.
		m_scriptName = aScriptName;
		m_masterDataLoadState = EMasterDataLoadState.LOADING;
		string path = AcMasterDataText.GetText(EResourcePathKey.PATH_D_MASTER_DATA.ToString());
		// The asset path is the master-data directory text followed by the script name.
		LcAssetBundleLoader.Instance.Load(path + m_scriptName, callbackAssetBundleLoad, false);
	}

	private void callbackAssetBundleLoad(UnityEngine.Object aObject)
	{
		AcTextAsset textAsset = aObject as AcTextAsset;
		// Anything other than an AcTextAsset, null included, ends in ERROR and nothing is parsed.
		if (textAsset == null)
		{
			LcLogger.Error("error master data load : " + m_scriptName, 1);
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADED;
		// Parsing moves off the main thread, and the text string is passed as the work item's
		// state.
		LcThreadPool.QueueUserWorkItem(new WaitCallback(LoadMasterDataThread), textAsset.text);
	}

	/// <summary>
	/// ワーカースレッドで解析する。終わったら COMPLETE
	/// </summary>
	private void LoadMasterDataThread(object aText)
	{
		List<string[]> lineTokenList = LcUtility.SplitFileToTokenList((string)aText, new char[] { '\t', '\r', '\n' }, "#");
		Dictionary<int, LcDataSequence> sequenceData = new Dictionary<int, LcDataSequence>();
		LcDataSequence sequence = null;
		// Counts every entry of the token list, skipped ones included, and is given to each
		// command as its position.
		uint lineNumber = 0;
		foreach (string[] columns in lineTokenList)
		{
			++lineNumber;
			// Null entries, empty entries and entries with a blank first cell are skipped but
			// still counted.
			if (columns == null || columns.Length < 1 || string.IsNullOrEmpty(columns[0]))
			{
				continue;
			}
			LcDataCommand command = new LcDataCommand(columns, lineNumber);
			// Commands before the first SEQ_INIT have no sequence yet and are dropped.
			if (command.Command == ECommandType.SEQ_INIT)
			{
				// The first parameter is the sequence Id. int.Parse throws on a bad value, and
				// then the worker stops without setting COMPLETE.
				int sequenceId = int.Parse(command.Params[0]);
				if (sequenceData.ContainsKey(sequenceId))
				{
					// On a duplicate Id the first sequence is kept, and this SEQ_INIT and every
					// command up to the next SEQ_INIT are discarded.
					UnityEngine.Debug.LogError("Sequence ID 重複: " + sequenceId);
					sequence = null;
					continue;
				}
				sequence = new LcDataSequence(sequenceId);
				sequenceData.Add(sequenceId, sequence);
			}
			if (sequence != null)
			{
				// The SEQ_INIT command itself becomes the first command of its sequence.
				sequence.AddCommand(command);
			}
		}
		// The dictionary is published before the volatile state write, so a reader that sees
		// COMPLETE also sees the new dictionary.
		m_sequenceData = sequenceData;
		m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
	}
}
