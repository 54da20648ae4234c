using System;
using System.Collections.Generic;
using UnityEngine;
#if UNITY_EDITOR
#endif // UNITY_EDITOR

//----------------------------------------------------------------------
//  class AcMasterDataLanguageRecord 
//----------------------------------------------------------------------
public class AcMasterDataLanguageRecord : AiDataRecord 
{
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
    public AcMasterDataLanguageRecord()
    {
		this.Id = 0;
		this.CountryCode = string.Empty;
		this.languageType = 0;
    }
    
	
 	//--------------------------------------------------------
	//  Member Attribute
	//--------------------------------------------------------
	//  Id
	public uint Id;
	
	//  CountryCode
	public string CountryCode;
	
	//  languageType
	public uint languageType;
	
	//**********************************************************
	// Accessor & mutator method
	//**********************************************************
	public void Clear()
	{
	}
	
	/// <summary>CSV出力用文字列</summary>
	public string Plot()
	{
		return LcUtility.AppendStringList(
			new string[]{ Id.ToString(),
			CountryCode,
			languageType.ToString() }
			, " : ");
	}
	
	//**********************************************************
	// Public method
	//**********************************************************
	/// <summary>正常か判定</summary>
	public bool IsValidate()
	{
		//----------------
		//  Id
		//----------------
		if( ! IsValidateId(Id) )
		{
			Debug.LogError( "Id" );
			return false;
		}
		
		//----------------
		//  CountryCode
		//----------------
		if( ! IsValidateCountryCode(CountryCode) )
		{
			Debug.LogError( "CountryCode" );
			return false;
		}
		
		return true;
	}
	
	public static bool IsValidateId( uint aId)
	{
		return ! ( 0 == aId );
	}
	
	public static bool IsValidateCountryCode( string aCountryCode)
	{
		return ! string.IsNullOrEmpty(aCountryCode);
	}
	
};

//====================================================================================
// class AcMasterDataLanguage
//====================================================================================
public class AcMasterDataLanguage : AcMasterDataBase<AcMasterDataLanguage>, LiMasterDataCommon, LiIsReady
{
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataLanguage() : base()
	{
	}
	
	//**********************************************************
	// Accessor & mutator method
	//**********************************************************
	public bool IsReady()
	{
		return ( this.m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}
	
	public static int Count
	{
		get 
		{
			if( ! Singleton<AcMasterDataLanguage>.Instance.IsReady() )
			{
				return	0;
			}
		
			return Singleton<AcMasterDataLanguage>.Instance.m_recordList.Count;
		}
	}
	
	public static bool Load()
	{
		if( ! Singleton<AcMasterTextManager>.Instance.IsReadyLocal() )
		{
			return false;
		}

		TextAsset textAsset = Resources.Load( Singleton<AcMasterDataLanguage>.Instance._getMasterDataName() ) as TextAsset;

		if( textAsset == null )
		{
			return false;
		}
		AcTextAsset acTextAsset     = ScriptableObject.CreateInstance<AcTextAsset> ();
		acTextAsset.text = textAsset.text;
		
		Singleton<AcMasterDataLanguage>.Instance.SetMasterDataObject( acTextAsset );
		
		return Singleton<AcMasterDataLanguage>.Instance.m_masterDataLoadState == EMasterDataLoadState.COMPLETE;
	}
    
    public static uint GetLanguageIdFromCountry( string aCountryCode )
    {
        int iCount = Count;
        for( int i = 0; i < iCount; ++i )
        {
            AcMasterDataLanguageRecord record = Singleton<AcMasterDataLanguage>.Instance.m_recordList[i];

            if( record.CountryCode == aCountryCode )
            {
                return record.languageType;
            }
        }
        return 0;
    }
	//--------------------------------------------------------
	//  Protected Attribute
	//--------------------------------------------------------
	/// <summary>マスターデータ名</summary>
	protected override string _getMasterDataName()
	{
		return FILE_PATH;
	}
	
	/// <summary>クリア</summary>
	protected override void _clear()
	{
		base._clear();
	}
	
	protected override void _onStart()
	{
	}
	
	protected override bool _parse( List<string[]> aLineTokenList )
	{
		//----------------------------------------------------
		//  引数チェック
		//----------------------------------------------------
		if ( LcUtility.IsNullOrEmptyList<string[]>(aLineTokenList) )
		{
			Debug.Log( "invalid args." );
			
			return false;
		}
		
		//----------------------------------------------------
		//  初期化
		//----------------------------------------------------
		this.m_recordList = new List<AcMasterDataLanguageRecord>();

		//----------------------------------------------------
		//  処理
		//----------------------------------------------------

		//  1行づつ処理
		foreach ( var cellArray in aLineTokenList ) // lineはすでにtokenに分解されている
		{
			//----------------
			//  配列インデックス
			//----------------
			int iIndex = 0;
			
			var record	= new AcMasterDataLanguageRecord();

			//  Id
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Id = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : Id" );
				return false;
			}

			++iIndex;

			//  CountryCode
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.CountryCode = cellArray[ iIndex ];
			}
			else
			{
				Debug.LogError( "null column : CountryCode" );
				return false;
			}

			++iIndex;

			//  languageType
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.languageType = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : languageType" );
				return false;
			}

			++iIndex;
			if( record.IsValidate() )
			{
				this.m_recordList.Add( record );
			}
			else
			{
				Debug.Log( record.Plot() );
			}
		}
		
		return true;
	}
    
	//==============================
	//  Interface
	//==============================
	/// <summary>スクリプトオブジェクトの再読み込み</summary>
	void LiMasterDataCommon.RestartReloadAsync()
	{
		this.RestartReloadAsync();
	}
	
	//--------------------------------------------------------
	//  Private Method
	//--------------------------------------------------------
	private const string				FILE_PATH = "MasterData/8bit_Param_Language";

	//--------------------------------------------------------
	//  Private Attribute
	//--------------------------------------------------------
	private List<AcMasterDataLanguageRecord>			m_recordList;
};
