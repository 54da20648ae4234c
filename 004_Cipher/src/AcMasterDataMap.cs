using System;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
#if UNITY_EDITOR
#endif // UNITY_EDITOR

//----------------------------------------------------------------------
//  class AcMasterDataMapRecord 
//----------------------------------------------------------------------
public class AcMasterDataMapRecord : AiDataRecord 
{
	private string	m_prefabName = null;
	
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
    public AcMasterDataMapRecord()
    {
		this.PrefabKey = 0;
		this.IconKey   = 0;
		this.NameKey = string.Empty;
		this.InfoKey = string.Empty;
    }
    
	
 	//--------------------------------------------------------
	//  Member Attribute
	//--------------------------------------------------------
    public string PrefabName
    {
        get{ if( string.IsNullOrEmpty(this.m_prefabName) )
            { this.m_prefabName = AcMasterDataFileId.GetFileName( this.PrefabKey ); } return this.m_prefabName; }
    }
    
	private string	m_iconName = null;
	
    public string IconName
    {
        get{ if( string.IsNullOrEmpty(this.m_iconName) )
            { this.m_iconName = AcMasterDataFileId.GetFileName( this.IconKey ); } return this.m_iconName; }
    }
	//  PrefabKey
	public uint PrefabKey;
	
	//  IconKey
	public uint IconKey;
	
	//  NameKey
	public string NameKey;
	
	//  InfoKey
	public string InfoKey;
	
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
			new string[]{ PrefabKey.ToString(),
			IconKey.ToString(),
			NameKey,
			InfoKey }
			, " : ");
	}
	
	//**********************************************************
	// Public method
	//**********************************************************
	/// <summary>正常か判定</summary>
	public bool IsValidate()
	{
		//----------------
		//  PrefabKey
		//----------------
		if( ! IsValidatePrefabKey(PrefabKey) )
		{
			Debug.LogError( "PrefabKey" );
			return false;
		}
		
		//----------------
		//  IconKey
		//----------------
		if( ! IsValidateIconKey(IconKey) )
		{
			Debug.LogError( "IconKey" );
			return false;
		}
		
		//----------------
		//  NameKey
		//----------------
		if( ! IsValidateNameKey(NameKey) )
		{
			Debug.LogError( "NameKey" );
			return false;
		}
		
		//----------------
		//  InfoKey
		//----------------
		if( ! IsValidateInfoKey(InfoKey) )
		{
			Debug.LogError( "InfoKey" );
			return false;
		}
		
		return true;
	}
	
	public static bool IsValidatePrefabKey( uint aPrefabKey)
	{
		return ! ( 0 == aPrefabKey );
	}
	
	public static bool IsValidateIconKey( uint aIconKey)
	{
		return ! ( 0 == aIconKey );
	}
	
	public static bool IsValidateNameKey( string aNameKey)
	{
		return ! string.IsNullOrEmpty(aNameKey);
	}
	
	public static bool IsValidateInfoKey( string aInfoKey)
	{
		return ! string.IsNullOrEmpty(aInfoKey);
	}
	
};

//====================================================================================
// class AcMasterDataMap
//====================================================================================
public class AcMasterDataMap : AcMasterDataBase<AcMasterDataMap>, LiMasterDataCommon, LiIsReady
{
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataMap() : base()
	{
	}
	
	//**********************************************************
	// Accessor & mutator method
	//**********************************************************
	public bool IsReady()
	{
		return ( this.m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}
	
	public int Count
	{
		get
		{
			return m_recordList.Count;
		}
	}
	
	public AcMasterDataMapRecord this[ int index ]
	{
		get{ return m_recordList[ index ]; }
	}

	public AcMasterDataMapRecord GetRecord( int id )
	{
        id--;
        if (id < 0 || id >= m_recordList.Count)
        {
            return null;
        }
        return this.m_recordList[ id ];
    }

	//--------------------------------------------------------
	//  Protected Attribute
	//--------------------------------------------------------
	/// <summary>マスターデータ名</summary>
	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText( EResourcePathKey.PATH_F_MD_MAP.ToString() );
	}
	
	/// <summary>クリア</summary>
	protected override void _clear()
	{
		base._clear();
	}
	
	protected override void _onStart()
	{
		this.StartLoadAsync();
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
		this.m_recordList = new List<AcMasterDataMapRecord>();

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
			
			var record	= new AcMasterDataMapRecord();

			//  PrefabKey
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.PrefabKey = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : PrefabKey" );
				return false;
			}

			++iIndex;

			//  IconKey
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.IconKey = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : IconKey" );
				return false;
			}

			++iIndex;

			//  NameKey
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.NameKey = cellArray[ iIndex ];
			}
			else
			{
				Debug.LogError( "null column : NameKey" );
				return false;
			}

			++iIndex;

			//  InfoKey
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.InfoKey = cellArray[ iIndex ];
			}
			else
			{
				Debug.LogError( "null column : InfoKey" );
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
	//  Private Attribute
	//--------------------------------------------------------
	private List<AcMasterDataMapRecord>			m_recordList;
};
