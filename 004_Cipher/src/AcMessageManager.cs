/*
 * Loads message master data into child objects made from a prefab, keyed by file name, and answers
 * message lookups by asking each loaded set in turn. Start requests one data file and then starts
 * a coroutine that checks every loaded set each frame until all report ready, and only then sets
 * IsReady. Callers should wait for IsReady before relying on GetMessageData.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class AcMessageManager : SingletonDontDestroyGameObject<AcMessageManager> {

	[SerializeField]
	private GameObject m_prefabMessageData = null;

	/// <summary>メッセージ用のデータリスト</summary>
	private Dictionary<string, AcMasterDataMessage> m_dictMessageData = new Dictionary<string, AcMasterDataMessage>();

	/// <summary>データの読み込みが完了したかどうか</summary>
	private bool m_isReady = false;
	public bool IsReady {
		get { return m_isReady; }
	}

	/// <summary>
	///メッセージデータを取得する
	/// </summary>
	public MasterDataMessage.LcDataMessage GetMessageData( int aMessageId )
	{
		// Returns the first match in dictionary enumeration order, so if two files hold the same
		// id, which one wins is not fixed; null when no set has the id.
		foreach( AcMasterDataMessage data in m_dictMessageData.Values )
		{
			MasterDataMessage.LcDataMessage lcMessageData = data.GetMessageData( aMessageId );
			if( null != lcMessageData )
			{
				return lcMessageData;
			}
		}

		return null;
	}

	/// <summary>
	/// 初期化
	/// </summary>
	protected override void Awake()
	{
		base.Awake();
	}

	private void Start()
	{
		LoadMasterData("8bit_Param_Text_Message00");
		StartCoroutine(LoadWait());
	}
	
	private void Update()
	{
	}

	/// <summary>
	/// データ読み込みが完了したかを監視し、終了したらロードフラグを変更する
	/// </summary>
	private IEnumerator LoadWait()
	{
		// An empty dictionary counts as fully loaded, so IsReady becomes true on the first pass.
		while(true){

			bool isLoading = false;
			foreach(AcMasterDataMessage message in m_dictMessageData.Values)
			{
				if(!message.IsReady)
				{
					isLoading = true;
				}
			}

			if(isLoading == false)
			{
				break;
			}
		
			yield return 0;
		}
	
		m_isReady = true;
	}

	/// <summary>
	///メッセージデータを読み込む
	/// </summary>
	private void LoadMasterData(string aFileName)
	{
		// A file name already loaded is skipped, so each file gets at most one loader object.
		if (m_dictMessageData.ContainsKey(aFileName))
		{
			return;
		}
		
		GameObject instance = (GameObject)Instantiate( m_prefabMessageData );
		
		if ( instance == null ) {
			return;
		}
		
		instance.transform.parent = gameObject.transform;
		
		AcMasterDataMessage manager = instance.GetComponent<AcMasterDataMessage>();
		// A prefab without the loader component is destroyed and the name is not recorded.
		if ( manager == null ) {
			Destroy( instance );	
			return;
		}
		
		manager.LoadScript( aFileName );
		
		m_dictMessageData.Add( aFileName, manager );
	}
}
