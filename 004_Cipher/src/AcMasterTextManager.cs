/*
 * Keeps a set of AcMasterText tables keyed by file name and answers text lookups across them. A
 * local table is loaded synchronously from Resources in Awake. Other tables load on request
 * through a coroutine that first waits for AcMasterDataText to be ready and then loads from an
 * asset bundle. ReloadTextRoutine replaces the whole set, reloading the local table first and then
 * each earlier table one at a time. Paths are built from encrypted format strings that AcCipherKey
 * decrypts, filled in with the current Localization language.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using UnityEngine;


public class AcMasterTextManager : Singleton<AcMasterTextManager>
{
    //-------------------------------------------------------------------------
    Dictionary<string, AcMasterText> m_dictMasterText = new Dictionary<string, AcMasterText>();

    //-------------------------------------------------------------------------
    private const string LOCAL_LOAD_TEXT_PATH = "08ffcc9738a3e3fcee679afb9c02e167600ba262473a4b1c28b1806967eaf1ff16b1790beed8be1957c7ac77993aaa21";
    private const string LOCAL_LOAD_TEXT_FILENAME = "334f4668f7939b3a458ec9a3f1df632c11045020a2a85727bfbf9f6c5427b8c828b1806967eaf1ff";
    private const string LOAD_TEXT_PATH = "08ffcc9738a3e3fcee679afb9c02e16709b3a3dee12f0d1fb87f729fa24b8010934e76f09d9ab770";

    //-------------------------------------------------------------------------
    bool m_isReadyLocal = false;

    //-------------------------------------------------------------------------
    public AcMasterTextManager()
    {

    }

    //-------------------------------------------------------------------------
    #region perform of this class.
    // 処理完了フラグ.
    public bool IsReady()
    {
        // True only when every table is COMPLETE; with no tables it returns true.
        foreach (AcMasterText item in m_dictMasterText.Values)
        {
            if (item.IsReady == false)
            {
                return false;
            }
        }
        return true;
    }

    public bool IsReadyLocal()
    {
        return m_isReadyLocal;
    }

    // マスターデータのロードを開始する.
    public void LoadMasterText(string aFileName, Action aCallback)
    {
        // A name already present, even one still loading, makes the callback run at once without
        // waiting for that load.
        if (m_dictMasterText.ContainsKey(aFileName) == true)
        {
            if (aCallback != null)
            {
                aCallback();
            }
            return;
        }

        StartCoroutine(LoadText(aFileName, aCallback));
    }

    //-------------------------------------------------------------------------
    // マスターデータをクリアする.
    public void ClearMasterText(string aFileName)
    {
        if (m_dictMasterText.ContainsKey(aFileName) == false)
        {
            return;
        }
        m_dictMasterText.Remove(aFileName);
    }

    //-------------------------------------------------------------------------
    // マスターデータを再読込する.
    public void ReloadText(Action aCallback, bool aIsLocalOnly = false)
    {
        StartCoroutine(ReloadTextRoutine(aCallback, aIsLocalOnly));
    }

    //-------------------------------------------------------------------------
    private IEnumerator ReloadTextRoutine(Action aCallback, bool aIsLocalOnly)
    {
        // The dictionary is swapped before loading, so LoadTextLocal can Add the local key again,
        // and GetText during the reload sees only tables that have been restarted.
        var oldDictMasterText = m_dictMasterText;
        m_dictMasterText = new Dictionary<string, AcMasterText>();

        LoadTextLocal(LOCAL_LOAD_TEXT_FILENAME);

        if (aIsLocalOnly == false)
        {
            // Files are reloaded one after another, and each waits for its callback. AcMasterText
            // fires that callback on both success and failure, so a failed file does not stall the
            // loop.
            foreach (var dictMasterText in oldDictMasterText)
            {
                string fileName = dictMasterText.Key;
                if (fileName == LOCAL_LOAD_TEXT_FILENAME)
                {
                    continue;
                }

                bool isLoading = true;
                LoadMasterText(fileName, () =>
                {
                    isLoading = false;
                });
                while (isLoading == true)
                {
                    yield return null;
                }
            }
        }

        if (aCallback != null)
        {
            aCallback();
        }
    }

    //-------------------------------------------------------------------------
    public string GetText(string aKey)
    {
        // Tables are searched in dictionary order and the first non-empty value wins, so an empty
        // value is treated the same as a missing key.
        foreach (AcMasterText item in m_dictMasterText.Values)
        {
            string text = item.GetText(aKey);
            if (string.IsNullOrEmpty(text) == false)
            {
                return text;
            }
        }
        return string.Empty;
    }
    #endregion

    //-------------------------------------------------------------------------
    #region unity method.
    protected override void Awake()
    {
        base.Awake();
        m_isReadyLocal = false;

        // Runs synchronously, so IsReadyLocal is already true when Awake returns.
        LoadTextLocal(LOCAL_LOAD_TEXT_FILENAME);
    }

    //-------------------------------------------------------------------------
    void Start()
    {

    }
    #endregion

    //-------------------------------------------------------------------------
    #region load acctions.
    private void LoadTextLocal(string aFileName)
    {
        // Both the format string and the file name are decrypted; the second format argument is
        // the decrypted name followed by "_" and the language code. Add throws if the key is
        // already present, so callers need a dictionary without the local key.
        string path = string.Format(AcCipherKey.DecryptText(LOCAL_LOAD_TEXT_PATH), Localization.instance.currentLanguage, AcCipherKey.DecryptText(aFileName) + "_" + Localization.instance.currentLanguage);
        AcMasterText masterText = new AcMasterText();
        masterText.LoadMasterDateLocal(path);
        m_dictMasterText.Add(aFileName, masterText);
        // Set unconditionally because LoadMasterDateLocal completes before it returns.
        m_isReadyLocal = true;
    }

    //-------------------------------------------------------------------------
    IEnumerator LoadText(string aFileName, Action aCallback)
    {
        // Polls once per frame until AcMasterDataText is ready.
        while (Singleton<AcMasterDataText>.Instance.IsReady() == false)
        {
            yield return 0;
        }

        // Unlike the local path, the file name is used as given rather than decrypted.
        string path = string.Format(AcCipherKey.DecryptText(LOAD_TEXT_PATH), Localization.instance.currentLanguage, aFileName + "_" + Localization.instance.currentLanguage);
        AcMasterText masterText = new AcMasterText();
        masterText.LoadMasterDate(path, aCallback);

        // The entry is added only after the wait, once its load has started, so IsReady does not
        // count this file while it waits.
        m_dictMasterText.Add(aFileName, masterText);
    }
    #endregion
}
