/*
 * Loads one tab-separated master data table per singleton component, tracking progress in
 * m_masterDataLoadState. The asynchronous path waits for AcMasterTextManager, asks
 * LcAssetBundleLoader for the asset named by _getMasterDataName, splits its text on tabs on a
 * thread-pool worker, and hands the rows to the subclass's _parse. The coroutine polls the shared
 * state each frame until the worker sets PARSEEND or ERROR. A caller can instead supply the asset
 * itself, which is then parsed at once or on a worker. Subclasses supply the name and the row
 * parser, and may hook _onStart, _clear and _onCompleteParse.
 */
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using UnityEngine;

public abstract class AcMasterDataBase<T> : Singleton<T> where T : MonoBehaviour
{
	protected EMasterDataLoadState m_masterDataLoadState;
	protected AcTextAsset m_textAsset;

	protected abstract string _getMasterDataName();
	protected abstract bool _parse(List<string[]> aLineTokenList);

	/// <summary>
	/// Loading starts only from NONE or ERROR, so a second call while loading or after completion
	/// is ignored.
	/// </summary>
	public void StartLoadAsync()
	{
		if (m_masterDataLoadState != EMasterDataLoadState.NONE && m_masterDataLoadState != EMasterDataLoadState.ERROR)
		{
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADING;
		// StartCoroutine with a string finds the method by name, so renaming _loadMasterData
		// breaks this without a compile error.
		StartCoroutine("_loadMasterData");
	}

	/// <summary>
	/// Unlike StartLoadAsync this also accepts COMPLETE, and _clear drops the state back to NONE
	/// before loading again.
	/// </summary>
	public virtual void ReloadAsync()
	{
		if (m_masterDataLoadState != EMasterDataLoadState.NONE
			&& m_masterDataLoadState != EMasterDataLoadState.ERROR
			&& m_masterDataLoadState != EMasterDataLoadState.COMPLETE)
		{
			return;
		}
		_clear();
		m_masterDataLoadState = EMasterDataLoadState.LOADING;
		StartCoroutine("_loadMasterData");
	}

	/// <summary>
	/// _clear resets the state to NONE, so an _onStart that calls StartLoadAsync passes that
	/// method's state check and loads again.
	/// </summary>
	public void RestartReloadAsync()
	{
		if (m_masterDataLoadState != EMasterDataLoadState.NONE
			&& m_masterDataLoadState != EMasterDataLoadState.ERROR
			&& m_masterDataLoadState != EMasterDataLoadState.COMPLETE)
		{
			return;
		}
		_clear();
		_onStart();
	}

	/// <summary>
	/// In this synchronous variant the caller provides the asset, and the AcTextAsset overload of
	/// _parse runs on this thread and calls _onCompleteParse itself.
	/// </summary>
	public void SetMasterDataObject(UnityEngine.Object aObject)
	{
		if (m_masterDataLoadState != EMasterDataLoadState.NONE && m_masterDataLoadState != EMasterDataLoadState.ERROR)
		{
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADING;
		m_textAsset = aObject as AcTextAsset;
		if (m_textAsset == null)
		{
			LcLogger.Error("error master data load : " + _getMasterDataName(), 1);
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADED;

		// This resolves to the private AcTextAsset overload, not to the abstract row parser.
		if (_parse(m_textAsset))
		{
			m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
		}
		else
		{
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
		}
	}

	public void SetMasterDataObjectAsync(UnityEngine.Object aObject)
	{
		if (m_masterDataLoadState != EMasterDataLoadState.NONE && m_masterDataLoadState != EMasterDataLoadState.ERROR)
		{
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADING;
		m_textAsset = aObject as AcTextAsset;
		if (m_textAsset == null)
		{
			LcLogger.Error("error master data load : " + _getMasterDataName(), 1);
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADED;
		StartCoroutine(StateSetMasterDataObjectAsync());
	}

	/// <summary>
	/// The worker writes PARSEEND or ERROR into m_masterDataLoadState, and this coroutine polls the
	/// work item once per frame. On failure the state stays at the ERROR the worker set.
	/// </summary>
	private IEnumerator StateSetMasterDataObjectAsync()
	{
		LcThreadWork parseWork = LcThreadPool.QueueUserWorkItem(new WaitCallback(_parseThreadFunc), null);
		while (!parseWork.IsComplete())
		{
			yield return null;
		}

		bool isSuccess = (m_masterDataLoadState == EMasterDataLoadState.PARSEEND);
		_onCompleteParse(isSuccess);
		if (isSuccess)
		{
			m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
		}
	}

	protected virtual void _onStart()
	{
	}

	protected virtual void _clear()
	{
		m_masterDataLoadState = EMasterDataLoadState.NONE;
	}

	protected virtual void _onCompleteParse(bool aIsSuccess)
	{
	}

	protected override void Awake()
	{
		base.Awake();
		m_masterDataLoadState = EMasterDataLoadState.NONE;
	}

	/// <summary>
	/// Defers _onStart by one frame, after Awake has reset the state to NONE.
	/// </summary>
	protected virtual IEnumerator Start()
	{
		yield return null;
		_onStart();
	}

	private IEnumerator _loadMasterData()
	{
		while (!Singleton<AcMasterTextManager>.Instance.IsReadyLocal())
		{
			yield return 0;
		}

		LcAssetBundleLoader.Instance.Load(_getMasterDataName(), new System.Action<UnityEngine.Object>(_callbackAssetBundleLoad), false);
		// _callbackAssetBundleLoad moves the state from LOADING to LOADED or ERROR, and until it
		// runs this loop yields every frame.
		while (m_masterDataLoadState == EMasterDataLoadState.LOADING)
		{
			yield return 0;
		}
		if (m_masterDataLoadState == EMasterDataLoadState.ERROR)
		{
			yield break;
		}

		LcThreadWork parseWork = LcThreadPool.QueueUserWorkItem(new WaitCallback(_parseThreadFunc), null);
		while (!parseWork.IsComplete())
		{
			yield return null;
		}

		if (m_masterDataLoadState == EMasterDataLoadState.PARSEEND)
		{
			_onCompleteParse(true);
			m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
		}
		else
		{
			_onCompleteParse(false);
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
			yield break;
		}
		// Only a successful parse reaches this point, so the state ends as COMPLETE.
		m_masterDataLoadState = EMasterDataLoadState.COMPLETE;
	}

	/// <summary>
	/// Runs on a thread-pool thread, and its only output is the state it writes, which the waiting
	/// coroutine reads. An empty split result counts as failure, as does a false return from
	/// _parse.
	/// </summary>
	private void _parseThreadFunc(object aState)
	{
		List<string[]> lineTokenList = LcUtility.SplitFileToTokenList(m_textAsset.text, new char[] { '\t' });
		if (LcUtility.IsNullOrEmptyList<string[]>(lineTokenList))
		{
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
			return;
		}

		m_masterDataLoadState = _parse(lineTokenList) ? EMasterDataLoadState.PARSEEND : EMasterDataLoadState.ERROR;
	}

	private void _callbackAssetBundleLoad(UnityEngine.Object aObject)
	{
		m_textAsset = aObject as AcTextAsset;
		if (m_textAsset == null)
		{
			LcLogger.Error("error master data load : " + _getMasterDataName(), 1);
			m_masterDataLoadState = EMasterDataLoadState.ERROR;
			return;
		}
		m_masterDataLoadState = EMasterDataLoadState.LOADED;
	}

	private bool _parse(AcTextAsset aTextAsset)
	{
		if (aTextAsset == null)
		{
			return false;
		}

		List<string[]> lineTokenList = LcUtility.SplitFileToTokenList(aTextAsset.text, new char[] { '\t' });
		if (LcUtility.IsNullOrEmptyList<string[]>(lineTokenList))
		{
			return false;
		}

		bool isSuccess = _parse(lineTokenList);
		_onCompleteParse(isSuccess);
		return isSuccess;
	}

	/// <summary>
	/// PARSEEND is set on the worker thread and becomes COMPLETE on the main thread once
	/// _onCompleteParse has run.
	/// </summary>
	protected enum EMasterDataLoadState
	{
		NONE = 0,
		LOADING = 1,
		ERROR = 2,
		LOADED = 3,
		PARSEEND = 4,
		COMPLETE = 5,
	}
}
