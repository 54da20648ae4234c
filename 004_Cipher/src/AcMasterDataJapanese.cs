using System;
using System.Collections.Generic;
using UnityEngine;
#if UNITY_EDITOR
#endif // UNITY_EDITOR

//----------------------------------------------------------------------
//  class AcMasterDataJapaneseRecord 
//----------------------------------------------------------------------
public class AcMasterDataJapaneseRecord : AiDataRecord 
{
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
    public AcMasterDataJapaneseRecord()
    {
		this.Key = string.Empty;
		this.Text = string.Empty;
    }
    
	
 	//--------------------------------------------------------
	//  Member Attribute
	//--------------------------------------------------------
	//  Key
	public string Key;
	
	//  Text
	public string Text;
	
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
			new string[]{ Key,
			Text }
			, " : ");
	}
	
	//**********************************************************
	// Public method
	//**********************************************************
	/// <summary>正常か判定</summary>
	public bool IsValidate()
	{
		//----------------
		//  Key
		//----------------
		if( ! IsValidateKey(Key) )
		{
			Debug.LogError( "Key" );
			return false;
		}
		
		//----------------
		//  Text
		//----------------
		if( ! IsValidateText(Text) )
		{
			Debug.LogError( "Text" );
			return false;
		}
		
		return true;
	}
	
	public static bool IsValidateKey( string aKey)
	{
		return ! string.IsNullOrEmpty(aKey);
	}
	
	public static bool IsValidateText( string aText)
	{
		return ! string.IsNullOrEmpty(aText);
	}
	
};

//====================================================================================
// class AcMasterDataJapanese
//====================================================================================
public class AcMasterDataJapanese : AcMasterDataBase<AcMasterDataJapanese>, LiMasterDataCommon, LiIsReady
{
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataJapanese() : base()
	{
	}
	
	//**********************************************************
	// Accessor & mutator method
	//**********************************************************
	public bool IsReady()
	{
		return ( this.m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}

    protected override void _onCompleteParse( bool aIsSuccess )
    {
		//  処理失敗
		if( ! aIsSuccess )
		{
			return;
		}

		Localization.instance.Set( "Japanese", this.m_dict );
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
		this.m_dict = new Dictionary<string, string>();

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
			
			//	Key
			string key;
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                key = cellArray[ iIndex ];
			}
			else
			{
				Debug.LogError( "null column : Key" );
				return false;
			}

			++iIndex;

			//	Text
			string text;
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                text = cellArray[ iIndex ];
			}
			else
			{
				Debug.LogError( "null column : Text" );
				return false;
			}

            ++iIndex;

            if( ! string.IsNullOrEmpty( key ) && ! string.IsNullOrEmpty( text ) )
			{
                m_dict.Add( key, text );
			}
			else
			{
				Debug.Log( LcUtility.AppendStringList(new string[]{ key, text },  " : ") );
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
	private const string				FILE_PATH = "MasterData/Japanese";

	//--------------------------------------------------------
	//  Private Attribute
	//--------------------------------------------------------
	private Dictionary<string, string>			m_dict;
};
