/*
 * Loads one key/value text table, either from an asset bundle through LcAssetBundleLoader or
 * synchronously from Resources. It then splits the text as TSV and stores the first two columns of
 * each row in a dictionary. Both paths end in callbackAssetBundleLoad, which sets the state to
 * ERROR or COMPLETE and fires the stored callback once before clearing it. GetText answers lookups
 * with an empty string for unknown keys, and ClearData resets both the table and the ready state.
 */
using System;
using System.Collections.Generic;
using UnityEngine;


public class AcMasterText
{
    //-------------------------------------------------------------------------
    enum EMasterDataLoadState
    {
        NONE,
        LOADING,    // [A0015] マスターデータのロード処理中.
        ERROR,      // [A0016] マスターデータのロードに失敗.
        LOADED,     // [A0017] マスターデータのロードに成功.
        COMPLETE,   // [A0018] マスターデータのパース処理終了.
    }

    //-------------------------------------------------------------------------
    Dictionary<string, string> m_dictTextData = new Dictionary<string, string>();
    EMasterDataLoadState m_masterDataLoadState;
    string m_fileName = null;
    Action m_callbackLoad;

    //-------------------------------------------------------------------------
    public AcMasterText()
    {

    }

    //-------------------------------------------------------------------------
    #region accesser.
    // ファイル名.
    public string FileName
    {
        get { return m_fileName; }
    }

    // 処理完了.
    public bool IsReady
    {
        get { return m_masterDataLoadState == EMasterDataLoadState.COMPLETE; }
    }
    #endregion

    //-------------------------------------------------------------------------
    #region perform of this class.
    // マスターデータのロードを開始する.
    public void LoadMasterDate(string aFileName, Action aCallback)
    {
        // The callback is stored before the load starts, so it is in place whenever the loader
        // invokes callbackAssetBundleLoad.
        m_callbackLoad = aCallback;

        m_fileName = aFileName;
        LcAssetBundleLoader.Instance.Load(m_fileName, callbackAssetBundleLoad, false);
    }

    // ローカルマスターデータのロードを開始する.
    public void LoadMasterDateLocal(string aFileName)
    {
        m_fileName = aFileName;
        // Expects a TextAsset at this Resources path; its text is wrapped in an AcTextAsset
        // through SetDecryptText and passed straight to the shared completion handler, so the
        // table is filled before this method returns.
        UnityEngine.Object obj = Resources.Load(aFileName);
        TextAsset text = obj as TextAsset;
        AcTextAsset textAsset = ScriptableObject.CreateInstance<AcTextAsset>();
        textAsset.SetDecryptText(text.text);
        callbackAssetBundleLoad(textAsset);
    }

    // マスターデータをクリアする.
    public void ClearData()
    {
        m_dictTextData.Clear();
        m_masterDataLoadState = EMasterDataLoadState.NONE;
    }

    //-------------------------------------------------------------------------
    public string GetText(string aKey)
    {
        if (m_dictTextData.ContainsKey(aKey) == false)
        {
            return string.Empty;
        }
        return m_dictTextData[aKey];
    }
    #endregion

    //-------------------------------------------------------------------------
    #region private funcs.
    // マスターデータがロードされた時のコールバック
    private void callbackAssetBundleLoad(UnityEngine.Object aObject)
    {
        // Anything that is not an AcTextAsset, including null, counts as a failed load; the
        // callback still runs so that waiting callers are released.
        AcTextAsset textAsset = aObject as AcTextAsset;
        if (textAsset == null)
        {
            LcLogger.Error("error master data load : " + m_fileName, 1);
            m_masterDataLoadState = EMasterDataLoadState.ERROR;
            if (m_callbackLoad != null)
            {
                m_callbackLoad();
                m_callbackLoad = null;
            }
            return;
        }

        LoadMasterData(LoadTsvFile(textAsset.text));
        // COMPLETE is set only after parsing, so IsReady turns true once the dictionary is filled.
        m_masterDataLoadState = EMasterDataLoadState.COMPLETE;

        if (m_callbackLoad != null)
        {
            m_callbackLoad();
            m_callbackLoad = null;
        }
    }
    #endregion

    //-------------------------------------------------------------------------
    private void LoadMasterData(List<string[]> aDataArray)
    {
        // Null or empty input returns early and leaves the existing entries untouched.
        if (aDataArray == null || aDataArray.Count <= 0)
        {
            return;
        }

        m_dictTextData.Clear();
        for (int i = 0; i < aDataArray.Count; ++i)
        {
            string[] data = aDataArray[i];
            // Rows with fewer than two columns are skipped and extra columns are ignored;
            // Dictionary.Add throws on a repeated key.
            if (data == null || data.Length < 2)
            {
                continue;
            }
            m_dictTextData.Add(data[0], data[1]);
        }
    }

    //-------------------------------------------------------------------------
    /// <summary>
    /// TSVファイルの読込
    /// </summary>
    private List<string[]> LoadTsvFile(string aText)
    {
        // Tab, CR and LF are all passed as separators; LoadMasterData relies on the splitter
        // yielding one array per row, with the key first and the value second.
        char[] lineSeparator = new char[] { '\t', '\r', '\n' };
        return LcUtility.SplitFileToTokenList(aText, lineSeparator, "#");
    }
}
