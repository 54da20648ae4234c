using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
#if UNITY_EDITOR
#endif // UNITY_EDITOR

//====================================================================================
// class AcMasterDataItem
//====================================================================================
public class AcMasterDataItem : AcMasterDataBase<AcMasterDataItem>, LiMasterDataCommon, LiIsReady
{
	//--------------------------------------------------------
	//  Public Attribute
	//--------------------------------------------------------
	//**********************************************************
	// Constructor & Destructor
	//**********************************************************
	
	/// <summary>コンストラクタ</summary>
	public AcMasterDataItem() : base()
	{
	}
	
	//**********************************************************
	// Accessor & mutator method
	//**********************************************************
	public bool IsReady()
	{
		return ( this.m_masterDataLoadState == EMasterDataLoadState.COMPLETE );
	}
	
	/// <summary>レコード取得</summary>
	public static AcMasterDataItemRecord GetRecord( uint aId )
	{
		if( !Singleton<AcMasterDataItem>.Instance.IsReady() )
		{
			return null;
		}
		
		return Singleton<AcMasterDataItem>.Instance.m_recordList.FirstOrDefault (x => x.Id == aId);
	}
	
	/// <summary>全てのレコードを取得</summary>
	public static List<AcMasterDataItemRecord> GetRecordAll()
	{
		if( !Singleton<AcMasterDataItem>.Instance.IsReady() )
		{
			return null;
		}
		
		return Singleton<AcMasterDataItem>.Instance.m_recordList;
	}

	//--------------------------------------------------------
	//  Protected Attribute
	//--------------------------------------------------------
	/// <summary>マスターデータ名</summary>
	protected override string _getMasterDataName()
	{
		return AcMasterDataText.GetText( EResourcePathKey.PATH_F_MD_ITEM.ToString() );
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
		this.m_recordList = new List<AcMasterDataItemRecord>();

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
			
			var record	= new AcMasterDataItemRecord();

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

			//  PrefabNameId
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.PrefabNameId = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : PrefabNameId" );
				return false;
			}

			++iIndex;

			//  IconNameId
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.IconNameId = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : IconNameId" );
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

			//  UseKey
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.UseKey = cellArray[ iIndex ];
			}
			else
			{
				Debug.LogError( "null column : UseKey" );
				return false;
			}

			++iIndex;

			//  Type
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Type = uint.Parse( cellArray[ iIndex ] );
			}
			else
			{
				Debug.LogError( "null column : Type" );
				return false;
			}

			++iIndex;

			//  Arg0
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Arg0 = cellArray[ iIndex ];
			}
			
			++iIndex;

			//  Arg1
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Arg1 = cellArray[ iIndex ];
			}
			
			++iIndex;

			//  Arg2
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Arg2 = cellArray[ iIndex ];
			}
			
			++iIndex;

			//  EnhanceRaceId
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.EnhanceRaceId = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  PassiveEffect
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.PassiveEffect = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  PassiveEffectParam0
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.PassiveEffectParam0 = cellArray[ iIndex ];
			}
			
			++iIndex;

			//  PassiveEffectParam1
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.PassiveEffectParam1 = cellArray[ iIndex ];
			}
			
			++iIndex;

			//  SkillId
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.SkillId = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  AvatarFileId
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.AvatarFileId = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  Category
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Category = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  Rarity
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.Rarity = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  SellPrice
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.SellPrice = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  BuyPrice
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.BuyPrice = uint.Parse( cellArray[ iIndex ] );
			}
			
			++iIndex;

			//  FacilityLevel
			if( ! string.IsNullOrEmpty( cellArray[ iIndex ] ) )
			{
                record.FacilityLevel = uint.Parse( cellArray[ iIndex ] );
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
	private List<AcMasterDataItemRecord>			m_recordList;
};
