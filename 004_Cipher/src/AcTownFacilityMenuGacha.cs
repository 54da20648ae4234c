/*
 * Runs a town gacha counter. It builds a menu of the draws on sale at the current server time,
 * asks the player to confirm a chosen draw and checks gold or gems, offering a purchase if short.
 * It then sends a play request, waits for the server reply, applies the returned jobs, items and
 * currency to local data, and plays a single-result or multi-result presentation before showing a
 * result dialog. Control passes between coroutines: each flow ends by restarting OpenActionSelect
 * or StateOpenGachaMenu. Network replies arrive through callbacks registered in Awake that fill
 * fields the coroutines poll. In tutorial mode a free draw is forced into the menu, the other
 * entries are locked, and the facility closes after the first result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Object = UnityEngine.Object;

/// <summary>
/// m_isOpen, m_panel and IsTutorialMode are used here but declared higher in the class chain;
/// m_panel's depth sets the depth of every dialog this class creates.
/// </summary>
public class AcTownFacilityMenuGacha : AcTownFacilityMenuBase
{
	// Prefab

	// Dialog

	[SerializeField]
		GameObject		m_prefabGachaAskDialog		= null;

	/// <summary>
	/// Both result coroutines create their result dialog from this prefab. It must carry
	/// AcTownGachaResultDialog, or the presentation is torn down and the action menu reopens.
	/// </summary>
	[SerializeField]
		GameObject		m_prefabGachaResultDialog	= null;

	// Lwf

	[SerializeField]
		GameObject		m_prefabLwfGachaBegin		= null;

	[SerializeField]
		GameObject		m_prefabLwfGachaResult		= null;

	[SerializeField]
		GameObject		m_prefabLwfGachaEndLoop		= null;

	/// <summary>
	/// Multi-draw counterparts of the three prefabs above; StateMultiGachaResult appends only the
	/// 1-based index "1", "2" or "3" to their lwfName.
	/// </summary>
	[SerializeField]
		GameObject		m_prefabLwfGacha10Begin		= null;

	[SerializeField]
		GameObject		m_prefabLwfGacha10Result	= null;

	[SerializeField]
		GameObject		m_prefabLwfGacha10EndLoop	= null;

	// UI

	[SerializeField]
		GameObject		m_prefabGachaResultIcon		= null;

	/// <summary>
	/// Large icon for a single item result; its UISprite is named "ui_" plus the item's prefab
	/// name.
	/// </summary>
	[SerializeField]
		GameObject		m_prefabGachaResultItemIcon	= null;

	/// <summary>
	/// Per-slot job icon for a multi draw. It must carry AcTownGachaResultIcon, which receives the
	/// job, colour, pre-draw level and exp, and an optional skill-up player.
	/// </summary>
	[SerializeField]
		GameObject		m_prefabGachaResultSmallIcon		= null;

	[SerializeField]
		GameObject		m_prefabGachaResultItemSmallIcon	= null;

	[SerializeField]
		GameObject		m_prefabGachaListMenu		= null;

	/// <summary>
	/// Skill-up animation for a single draw, parented to the large icon so it follows the icon's
	/// position and scale.
	/// </summary>
	[SerializeField]
		GameObject		m_prefabLwfGachaSkillUp		= null;

	/// <summary>
	/// Skill-up animation for a multi-draw slot. It is created only when a draw lifts a job onto an
	/// unlock level, and is handed to the slot icon rather than parented here.
	/// </summary>
	[SerializeField]
		GameObject		m_prefabLwfGachaSkillUpSmall = null;

	/// <summary>
	/// Child n holds the icon for draw n, and the child at index data_list.Count holds the bonus
	/// icon, so this root needs at least data_list.Count + 1 children.
	/// </summary>
	[SerializeField]
		Transform		m_trans11GachaResultRoot	= null;

	/// <summary>
	/// Set to alpha 1 when a multi presentation starts and faded to 0 at its end; the fade loop
	/// reads this alpha as its own progress.
	/// </summary>
	[SerializeField]
		UIPanel			m_panel11GachaResultPanel	= null;

	/// <summary>
	/// Seconds waited after opening each regular icon in a multi draw. With 10 icons at 0.1 and a
	/// last interval of 0.6, the bonus icon opens about 1.6 seconds after the first.
	/// </summary>
	[SerializeField]
		float					m_time11GachaIconInterval = 0.1f;

	/// <summary>
	/// Extra wait before the bonus icon opens; it is applied only when a bonus icon exists.
	/// </summary>
	[SerializeField]
		float					m_time11GachaLastIconInterval = 0.6f;

	[SerializeField]
		bool					m_debugPureWhiteBook		= false;

	/// <summary>
	/// Last value chosen in the action menu: either a record index or an EGachaActionType value.
	/// </summary>
	protected int					m_nowAction;

	/// <summary>
	/// Non-null only while the action menu is up. OpenActionSelect refuses to build a second one
	/// while it is set, and OnClickBack uses it to pick the back behaviour.
	/// </summary>
	protected AcTownShopActionSelectMenu	m_actionSelectMenu	= null;

	/// <summary>
	/// Set by the result coroutines and cleared once the dialog has closed and been destroyed;
	/// OnClickBack forwards the back press to it while it is set.
	/// </summary>
	protected AcTownGachaResultDialog		m_resultDialog		= null;

	/// <summary>
	/// Rebuilt from master data each time the action menu opens. OnSelectedAction indexes it
	/// directly with the chosen item value.
	/// </summary>
	protected List<AcMasterDataHeroJobGachaRecord>		m_GachaRecordList	= new List<AcMasterDataHeroJobGachaRecord>();

	/// <summary>
	/// Gets one banner texture appended per menu entry as the menu is built; OnSelectedAction reads
	/// it with the same index as the record list.
	/// </summary>
	protected List<Texture2D>				m_GachaBannerList	= new List<Texture2D>();

	/// <summary>
	/// Filled by OnPlayJobGachaCallback. StateOpenGachaResult nulls it before each request and
	/// polls it for non-null to detect the reply.
	/// </summary>
	protected AcReceiveHeader			m_PlayJobGachaHeader = null;

	/// <summary>
	/// Payload of the latest play reply. It is read only after the header field becomes non-null,
	/// and both are cleared once the presentation ends.
	/// </summary>
	protected Protocol.S2C_PlayJobGacha	m_PlayJobGachaData = null;

	protected AcReceiveHeader			m_changeJobColorHeader = null;

	protected Protocol.S2C_ChangeJobColor	m_changeJobColorData = null;

	/// <summary>
	/// m_isSelected turns true when the result dialog's callback fires; m_isResult carries that
	/// callback's answer, and true means draw the same record again.
	/// </summary>
	protected bool			m_isSelected			= false;

	protected bool			m_isResult				= false;

	/// <summary>
	/// Non-null only while the list menu is alive; OnClickBack closes it when neither the action
	/// menu nor the result dialog is set.
	/// </summary>
	protected AcTownGachaListMenu			m_GachaListMenu		= null;

	/// <summary>
	/// Created once in Awake. The same instance is registered in Open and unregistered in Close, so
	/// the removal matches the registration.
	/// </summary>
	private EventDelegate		m_dgBackButton	= null;

	private string m_shopMasterName = string.Empty;

	/// <summary>
	/// Passed with the shop master's name to every SetMessage call this class makes.
	/// </summary>
	private uint m_shopMasterVoiceType = 10;

//-------------------------------- public method --------------------------------

	//! Open.
	public override void Open()
	{
		m_isOpen = true;
		m_shopMasterName = AcGameUtility.ConvertText( "TX_NPC_NAME00070" );
		// Registers the delegate that Awake built. From here on the shared bottom back button
		// reaches OnClickBack until Close unregisters it.
		Singleton<AcMapController>.Instance.Menu.RegistBackCallback( m_dgBackButton );
		OpenActionSelect();
	}

	//! Close.
	public override void Close()
	{
		// The order is: close the message window, unregister the back callback, then destroy;
		// OnDestroy then removes the network callbacks.
		Singleton<AcTownMessageWindow>.Instance.WindowClose();
		Singleton<AcMapController>.Instance.Menu.UnregistBackCallback( m_dgBackButton );
		UnityEngine.Object.Destroy( gameObject );
	}



//-------------------------------- protected method --------------------------------
	
	//! Sequence of ActionSelect.
	protected virtual void OpenActionSelect()
	{
		// Guard that keeps a repeated call from building a second menu on top of one that is still
		// open.
		if( m_actionSelectMenu != null ) return;
		m_actionSelectMenu = CreateActionMenu();
		// If no menu could be built, nothing else happens, so the message window and the back
		// button keep their previous state.
		if( m_actionSelectMenu == null ) return;
		// StartCoroutine runs the coroutine up to its first yield right away; the entries are
		// filled in over later frames while the message and back button below are set in this
		// frame.
		StartCoroutine( StateOpenActionSelect() );

		string text = AcGameUtility.ConvertText( "TX_MP_TX_500000", new object[] { "hero", AcMapDataProxy.UserName } );
		Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
		Singleton<AcTownMessageWindow>.Instance.SetMessage( text, false, m_shopMasterName, m_shopMasterVoiceType );
		Singleton<AcTownMessageWindow>.Instance.SetNormalSize();
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_500000") );
	}
	
	//! StateOpenActionSelect.
	IEnumerator	StateOpenActionSelect()
	{
		// Record queries below need the job-gacha master data loaded, so the menu waits for it
		// frame by frame.
		while( !Singleton<AcMasterDataHeroJobGacha>.Instance.IsReady() )
		{
			yield return null;
		}
		
		DateTime		now_date			= AcMapDataProxy.ServerTime;
		m_GachaRecordList.Clear();
		// Records valid at the server time; null entries are dropped so that list positions match
		// menu item values.
		AcMasterDataHeroJobGachaRecord[] record_list = AcMasterDataHeroJobGacha.GetRecordListByDate( now_date );
		foreach( var r in record_list )
		{
			if( r != null ) m_GachaRecordList.Add( r );
		}
		
		if( IsTutorialMode )
		{
			AcMasterDataHeroJobGachaRecord free_record = AcMasterDataHeroJobGacha.GetFreeRecordByDate( now_date );
			if( free_record == null )
			{
				LcLogger.Error( "Gacha : Free Gacha is not in tutorial." );
			}
			else
			{
				// In tutorial mode the free record takes slot 2, the third entry. With 5 records,
				// entry 2 is replaced; with 1 record, the free record is appended as entry 1.
				if( m_GachaRecordList.Count < 3 )
				{
					m_GachaRecordList.Add( free_record );
				}
				else
				{
					m_GachaRecordList[2] = free_record;
				}
			}
			
			// Disables the bottom back button in tutorial mode. The tutorial branch of
			// StateOpenGachaResult turns it back on.
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive( false );
		}
		
		// Indexed by PriceType - 1: type 1 has no icon, type 2 uses the gold icon and type 3 the
		// gem icon. A PriceType outside 1..3 falls outside this array.
		string[]		cost_icon_names	= new string[] { string.Empty, "ui_gold00", "ui_gem00" };
		
		int		index	= 0;
		foreach( var r in m_GachaRecordList )
		{
			Texture2D		tex		= null;
			bool			isEnd	= false;
			// Banners are requested one at a time and each request is awaited, so entries are
			// added in record order and each item value equals its list position.
			string url = AcGameUtility.ConvertURL( r.BannerUrl );
			Singleton<AcBannerImageManager>.Instance.RequestBannerImage( url, delegate( Texture2D aTex ){
				tex = aTex;
				isEnd = true;
			});
			
			while( !isEnd )
			{
				yield return null;
			}
			
			// The item value passed here is the record index that OnSelectedAction later receives
			// as aValue.
			AcTownShopActionSelectItem item = m_actionSelectMenu.AddItem( index, string.Empty, r.Price.ToString(), cost_icon_names[r.PriceType - 1], tex );
			if( IsTutorialMode )
			{
				// Only free gacha is openable in tutorial.
				if( r.PriceType != 1 )
				{
					item.SetLock();
				}
				else
				{
					item.SetUnlock();
				}
			}
			else
			{
				item.SetUnlock();
			}
			
			m_GachaBannerList.Add( tex );
			
			++index;
		}
		
		// Waits until the menu reports an item for every record, so the list-menu entry added next
		// lands after them.
		while( m_actionSelectMenu.ItemCount < m_GachaRecordList.Count )
		{
			yield return null;
		}
		
		// Uses the GachaList enum value as the item value, so the switch in OnSelectedAction can
		// tell it apart from record indices.
		AcTownShopActionSelectItem	back_item	= m_actionSelectMenu.AddItem( (int)MasterDataDefine.EGachaActionType.GachaList, AcGameUtility.ConvertText("TX_MP_MN_540000" ) );
		if( IsTutorialMode )
		{
			back_item.SetLock();
		}
		else
		{
			back_item.SetUnlock();
		}
		
		// The menu opens only after every entry exists; a selection calls OnSelectedAction.
		m_actionSelectMenu.Open( OnSelectedAction );
	}

	//! OnSelectedAction.
	protected void OnSelectedAction( int aValue )
	{
		m_nowAction	= aValue;
		// The menu is closed and the field cleared before dispatch. This lets OpenActionSelect
		// build a new menu later and stops OnClickBack from routing to the old one.
		m_actionSelectMenu.Close();
		m_actionSelectMenu	= null;

		switch( (MasterDataDefine.EGachaActionType)m_nowAction )
		{
		case MasterDataDefine.EGachaActionType.GachaList:
			OpentTableListMenu();
			break;

		// OnClickBack dispatches -1 here while the action menu is open.
		case MasterDataDefine.EGachaActionType.Back:
			Close();
			break;

		default:
			// Any value that is not GachaList or Back is taken as an index into the record and
			// banner lists.
			OpenGachaMenu( m_GachaRecordList[aValue], m_GachaBannerList[aValue] );
			break;
		}
	}

	//! Sequence of Gacha.
	protected virtual void OpenGachaMenu( AcMasterDataHeroJobGachaRecord aRecord, Texture aBanner )
	{
		// The ask-dialog flow runs as its own coroutine. Its first frame, up to the dialog
		// opening, runs before EventReceiver is set below.
		StartCoroutine( StateOpenGachaMenu( aRecord, aBanner ) );
		Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
	}

	//! StateOpenGachaMenu.
	protected IEnumerator StateOpenGachaMenu( AcMasterDataHeroJobGachaRecord aRecord, Texture aBanner )
	{
		AcTownGachaAskDialog		dialog	= CreateGachaAskDialog();
		// If the dialog cannot be created, the flow stops here without reopening the action menu.
		if( dialog == null ) yield break;

		bool	isSelected	= false;
		bool	isResult	= false;

		// PriceType 2 opens the normal dialog with its price, 1 opens the free dialog without a
		// price, and any other type opens the premium dialog with its price.
		if( aRecord.PriceType == 2 )
		{
			dialog.OpenNomalYesNo( aRecord.Price, aBanner, delegate( bool aRet ){
				isResult	= aRet;
				isSelected	= true;
			});

		}
		else if( aRecord.PriceType == 1 )
		{
			dialog.OpenFreeYesNo( aBanner, delegate( bool aRet ){
				isResult	= aRet;
				isSelected	= true;
			});
		}
		else
		{
			dialog.OpenPremiumYesNo( aRecord.Price, aBanner, delegate( bool aRet ){
				isResult	= aRet;
				isSelected	= true;
			});
		}

		while( !isSelected ) yield return null;
		
		// The dialog is destroyed before branching, so neither the result flow nor the menu sees
		// it.
		Object.Destroy( dialog.gameObject );

		// Confirming starts the paid flow; declining rebuilds the action menu.
		if( isResult )
		{
			StartCoroutine( StateOpenGachaResult( aRecord, aBanner ) );
		}
		else
		{
			OpenActionSelect();
		}
	}

	//! StateOpenGachaResult.
	protected IEnumerator StateOpenGachaResult( AcMasterDataHeroJobGachaRecord aRecord, Texture aBanner )
	{
		// Money check.
		if( aRecord.PriceType == 2 )
		{
			// Short of gold: show a notice, open the gold purchase menu, then check again. With a
			// price of 300 and 200 gold, buying up to 500 lets the draw go ahead; still having 200
			// returns to the menu.
			if( AcMapDataProxy.UserTotalGold < (long)aRecord.Price )
			{
				bool	isEnd	= false;
				string	title	= AcGameUtility.ConvertText( "TX_MP_SY_000005_TITLE" );
				string	text	= AcGameUtility.ConvertText( "TX_MP_SY_000005_TEXT" );
				
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text, delegate( bool obj ) {
					isEnd = true;
				});
				while( !isEnd )
				{
					yield return null;
				}
				
				Singleton<AcPurchaseMenu>.Instance.GoldPurchaseOpen();
				while( Singleton<AcPurchaseMenu>.Instance.IsOpen() )
				{
					yield return null;
				}
				
				if( AcMapDataProxy.UserTotalGold < (long)aRecord.Price )
				{
					OpenActionSelect();
					yield break;
				}
			}
		}
		else if( aRecord.PriceType == 3 )
		{
			// Same notice, purchase and recheck as for gold, applied to gems for PriceType 3.
			// Other types skip the check.
			if( AcMapDataProxy.UserTotalGem < (long)aRecord.Price )
			{
				bool	isEnd	= false;
				string	title	= AcGameUtility.ConvertText( "TX_MP_SY_000006_TITLE" );
				string	text	= AcGameUtility.ConvertText( "TX_MP_SY_000006_TEXT" );
				
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text, delegate( bool obj ) {
					isEnd = true;
				});
				while( !isEnd )
				{
					yield return null;
				}
				
				Singleton<AcPurchaseMenu>.Instance.GemPurchaseOpen();
				while( Singleton<AcPurchaseMenu>.Instance.IsOpen() )
				{
					yield return null;
				}
				
				if( AcMapDataProxy.UserTotalGem < (long)aRecord.Price )
				{
					OpenActionSelect();
					yield break;
				}
			}
		}
		
		// The bottom menu stays hidden and the activity indicator stays up until the server reply
		// arrives.
		Singleton<AcMapController>.Instance.Menu.HideBottomMenu();
		AcIndicatorBase<AcActivityIndicator>.Begin();

		// Cleared before sending, so the poll below waits for this request's reply and not a stale
		// one.
		m_PlayJobGachaHeader = null;
		// Sends the record id with the local gem and gold totals. The reply arrives through
		// OnPlayJobGachaCallback, registered in Awake, not through the null callback argument.
		AcNetworkManager.RequestNetworkPlayJobGacha( (int)aRecord.Id, AcMapDataProxy.UserTotalGem, AcMapDataProxy.UserTotalGold, null );
		if( IsTutorialMode )
		{
			// In tutorial mode the gacha step is marked cleared as soon as the request is sent,
			// before the reply is known.
			SingletonDontDestroyGameObject<AcSequenceManager>.Instance.ClearTutorial( MasterDataSequence.ETutorialType.Gacha );
		}
		
		// No timeout: the flow waits until the callback stores a header.
		while( m_PlayJobGachaHeader == null )
		{
			yield return null;
		}

		AcIndicatorBase<AcActivityIndicator>.End();

		// Failure path. Shop time over, short of gold and short of gem each get their own notice.
		// Any other code forces a login in tutorial mode, or shows a generic notice otherwise.
		// After the notice the menu and bottom menu are restored.
		if( m_PlayJobGachaHeader.Header.result_code != Protocol.ResultCode.SUCCESS )
		{
			bool	isEnd	= false;
			string	title	= string.Empty;
			string	text	= string.Empty;
			
			if( m_PlayJobGachaHeader.Header.result_code == Protocol.ResultCode.RESULT_CODE_SHOP_TIME_OVER )
			{
				title	= AcGameUtility.ConvertText( "TX_MP_SY_000007_TITLE" );
				text	= AcGameUtility.ConvertText( "TX_MP_SY_000007_TEXT" );
			}
			else if( m_PlayJobGachaHeader.Header.result_code == Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GOLD )
			{
				title	= AcGameUtility.ConvertText( "TX_MP_SY_000005_TITLE" );
				text	= AcGameUtility.ConvertText( "TX_MP_SY_000005_TEXT" );
			}
			else if( m_PlayJobGachaHeader.Header.result_code == Protocol.ResultCode.RESULT_CODE_ERROR_SHORT_OF_GEM )
			{
				title	= AcGameUtility.ConvertText( "TX_MP_SY_000006_TITLE" );
				text	= AcGameUtility.ConvertText( "TX_MP_SY_000006_TEXT" );
			}
			else
			{
				if( IsTutorialMode )
				{
					AcGameUtility.ConnectionErrorForceLogin( Protocol.CriticalCode.RESULT_CODE_ERROR_EXCEPTION );
					yield break;	// Moving login.
				}
				
				title	= AcGameUtility.ConvertText("TX_MP_SY_000000_TITLE" );
				text	= AcGameUtility.ConvertText("TX_MP_SY_000000_TEXT" );
			}
			
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly( title, text, delegate( bool obj ) {
				isEnd = true;
			});
			while( !isEnd )
			{
				yield return null;
			}
			
			OpenActionSelect();
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			yield break;
		}
		// Judge result and save result.

		// Result judge.
		bool		isNewJob				= false;
		bool		isSatoriGet				= false;
		bool		isLevelUp				= false;
		int			unlock_ability_index	= -1;
		int			unlock_color_index		= -1;
		uint		rare_level				= 1;

		// Level thresholds for sub-ability and colour unlocks. The scans below stop at the first
		// threshold above the old level, so the lists are read as ascending.
		List<int>	ability_unlock_levels	= Singleton<AcMasterDataAll>.Instance.GetUnlockSubAbilityLevels();
		List<int>	color_unlock_levels		= Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels();
		// A draw counts as single only with exactly one data entry and neither a bonus item nor a
		// bonus job; anything else takes the multi presentation.
		bool		is_single_gacha			= ( m_PlayJobGachaData.data_list.Count == 1 ) 
												&& ( m_PlayJobGachaData.bonus_item_info == null ) && ( m_PlayJobGachaData.bonus_job_info == null );

		// Result job.
		List<AcJobInfo> pre_job_info_list = new List<AcJobInfo>();
		int job_num = m_PlayJobGachaData.job_info_list.Count;
		for( int j = 0; j < job_num; ++j )
		{
			var	job_info = m_PlayJobGachaData.job_info_list[j];
			AcJobInfo		info		= AcMapDataProxy.GetJobInfo( (uint)job_info.job_id );
			if( info == null )
			{
				// New job.

				isNewJob = true;

				// The new job is stored with the server's level and exp; only the clone kept in
				// the snapshot list is reset to zero.
				AcMapDataProxy.AddJobInfo( (uint)job_info.job_id, job_info.level, job_info.exp );
				info = AcMapDataProxy.GetJobInfo( (uint)job_info.job_id );
				info = (AcJobInfo)info.Clone();
				info.Exp = 0;
				info.Level = 0;
				pre_job_info_list.Add( info );

				AcMasterDataHeroJobRecord job_record = AcMasterDataHeroJob.GetRecord( (uint)job_info.job_id );
				if( job_record != null && rare_level < job_record.RareLevel )
				{
					rare_level = job_record.RareLevel;
				}
				
				// A new job that arrives above level 1 counts as a level-up, and only the first
				// unlock threshold of each list is checked against it.
				if( job_info.level > 1 )
				{
					isLevelUp = true;

					if( ability_unlock_levels[0] <= job_info.level )
					{
						unlock_ability_index = 0;
					}
					if( color_unlock_levels[0] <= job_info.level )
					{
						unlock_color_index = 0;
					}
				}
				
			}
			else
			{
				// Already have info.

				pre_job_info_list.Add( (AcJobInfo)info.Clone() );

				// For an owned job, count the thresholds already reached at the old level; that
				// count is the index of the next threshold. With ability levels [5,10,15], old
				// level 7 and new level 12, the count is 1, and 12 >= 10 sets unlock_ability_index
				// to 1. Only the next threshold is checked, and a later job that also reaches one
				// overwrites the value.
				if( info.Level < job_info.level )
				{
					isLevelUp = true;
					
					int	index	= 0;
					for( int i = 0; i < ability_unlock_levels.Count; ++i )
					{
						if( ability_unlock_levels[i] <= info.Level )
						{
							index++;
						}
						else
						{
							break;
						}
							
					}
					if( index < ability_unlock_levels.Count )
					{
						if( job_info.level >= ability_unlock_levels[index] )
						{
							unlock_ability_index	= index;
						}
					}

					index	= 0;
					for( int i = 0; i < color_unlock_levels.Count; ++i )
					{
						if( color_unlock_levels[i] <= info.Level )
						{
							index++;
						}
						else
						{
							break;
						}
					}
					if( index < color_unlock_levels.Count )
					{
						if( job_info.level >= color_unlock_levels[index] )
						{
							unlock_color_index	= index;
						}
					}
				}

				// The stored info is updated in place after the clone above, so the snapshot keeps
				// the pre-draw level and exp.
				info.Level = job_info.level;
				info.Exp = job_info.exp;
			}
		}
		
		// Result item.
		int item_num = m_PlayJobGachaData.item_info_list.Count;
		// Each unit of an item is added separately, count times. Units not flagged as in the bag
		// are added to the inventory, then copied to the warehouse and removed from the inventory.
		for( int i = 0; i < item_num; ++i )
		{
			var item_info = m_PlayJobGachaData.item_info_list[i];
			
			for( int n = 0; n < item_info.count; ++n )
			{
				isSatoriGet = true;
				AcItemOwn		item_own	= SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.AddItemOwn( item_info );
				if( !item_info.in_bag_flg )
				{
					SingletonDontDestroyGameObject<DataHolderNew>.Instance.Warehouse.ItemWarehouseList.Add( item_own );
					SingletonDontDestroyGameObject<DataHolderNew>.Instance.ItemInventory.SubItemOwn( item_own.UniqueId, false );
				}
				
			}
		}
		
		// Gold and gem values from the reply overwrite the local totals.
		AcMapDataProxy.UpdateGold( m_PlayJobGachaData.gold, m_PlayJobGachaData.gold_art );
		AcMapDataProxy.UpdateGem( m_PlayJobGachaData.gem, m_PlayJobGachaData.gem_art );
		
		// Close the message window.
		Singleton<AcTownMessageWindow>.Instance.WindowClose();
		
		// A single draw shows the first job if there is one, otherwise the first item.
		if( is_single_gacha )	// Single gacha result.
		{
			AcMasterDataHeroJobRecord	result_job_record	= null;
			AcMasterDataItemRecord		result_item_record	= null;
			AcJobInfo					result_job_info		= null;
			if( m_PlayJobGachaData.job_info_list.Count > 0 )
			{
				var	job_info = m_PlayJobGachaData.job_info_list[0];
				result_job_info		= AcMapDataProxy.GetJobInfo( (uint)job_info.job_id );
				result_job_record	= AcMasterDataHeroJob.GetRecord( (uint)job_info.job_id );
			}
			else if( m_PlayJobGachaData.item_info_list.Count > 0 )
			{
				var	item_info = m_PlayJobGachaData.item_info_list[0];
				result_item_record	= AcMasterDataItem.GetRecord( (uint)item_info.item_id );
			}

			// This coroutine waits until the whole single presentation, including the fade-out,
			// has finished.
			yield return StartCoroutine( StateSingleGachaResult( result_job_record, result_item_record, result_job_info,isNewJob, isLevelUp, unlock_ability_index, unlock_color_index ) );
		}
		else
		{
			// Receives the snapshots and the two unlock flags; the presentation replays the
			// per-draw level steps from those snapshots.
			yield return StartCoroutine( StateMultiGachaResult( m_PlayJobGachaData, pre_job_info_list, isLevelUp, unlock_ability_index >= 0, unlock_color_index >= 0 ) );
		}
		
		// Cleared only after the presentation, which reads the reply data directly in the multi
		// case.
		m_PlayJobGachaHeader		= null;
		m_PlayJobGachaData			= null;

		AcAchievementController.JobCount( AcMapDataProxy.GetJobCount() );

		// Tutorial end.
		if( IsTutorialMode )
		{
			m_resultDialog.WindowClose();
			while( m_resultDialog.IsOpen() )
			{
				yield return null;
			}
			Object.Destroy( m_resultDialog.gameObject );
			m_resultDialog	= null;
			
			Singleton<AcMapController>.Instance.Menu.SetBottomBackButtonActive( true );
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_511000") );
			
			Close();
			
			yield break;
		}
		
		// Result message.
		{
			string	msg_body	= string.Empty;
			
			// Message priority: a single item draw, then a new job by highest rarity (1 or less,
			// 2, 3, 4 or more), then a level-up, then the default. A new rarity 3 job gives
			// "TX_MP_TX_522000".
			if( is_single_gacha && isSatoriGet )
			{
				msg_body	= AcGameUtility.ConvertText("TX_MP_TX_533000" );
			}
			else if( isNewJob )
			{
				if( rare_level <= 1 )
				{
					msg_body = AcGameUtility.ConvertText("TX_MP_TX_510500");
				}
				else if( rare_level == 2 )
				{
					msg_body = AcGameUtility.ConvertText("TX_MP_TX_511000");
				}
				else if( rare_level == 3 )
				{
					msg_body = AcGameUtility.ConvertText("TX_MP_TX_522000");
				}
				else if( rare_level >= 4 )
				{
					msg_body = AcGameUtility.ConvertText("TX_MP_TX_522500");
				}
			}
			else if( isLevelUp )
			{
				msg_body	= AcGameUtility.ConvertText("TX_MP_TX_541000", new object[]{ "hero", AcMapDataProxy.UserName });
			}
			else
			{
				msg_body	= AcGameUtility.ConvertText("TX_MP_TX_540000", new object[]{ "hero", AcMapDataProxy.UserName } );
			}
			
			Singleton<AcTownMessageWindow>.Instance.SetMessage( msg_body, false, m_shopMasterName, m_shopMasterVoiceType );
		}
		
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_511000") );
		Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
		
		// The dialog's buttons are shown only now; a choice sets m_isSelected and m_isResult
		// through the callback passed to WindowOpen.
		m_resultDialog.ShowButtons( aRecord );
		
		while( !m_isSelected )
		{
			yield return null;
		}
		
		m_resultDialog.WindowClose();
		while( m_resultDialog.IsOpen() )
		{
			yield return null;
		}
		Object.Destroy( m_resultDialog.gameObject );
		m_resultDialog	= null;
		
		// Drawing again goes straight to the ask dialog for the same record and banner, skipping
		// the action menu.
		if( m_isResult )
		{
			StartCoroutine( StateOpenGachaMenu( aRecord, aBanner ) );
		}
		else
		{
			OpenActionSelect();
		}
	}

	/// <summary>
	/// Plays a single-draw result. It builds the large icon, loads the three animation players and
	/// the skill-up player one after another, and plays the begin animation, which a press can
	/// skip. It then plays a rarity jingle and the result animation, and opens the result dialog.
	/// For an owned job that levelled up it runs the unlock steps. After a press it fades out and
	/// destroys what it created. It leaves m_resultDialog set for the caller.
	/// </summary>
	protected IEnumerator StateSingleGachaResult( AcMasterDataHeroJobRecord result_job_record, AcMasterDataItemRecord result_item_record, AcJobInfo result_job_info,
													bool isNewJob, bool isLevelUp, int unlock_ability_index, int unlock_color_index )
	{
		// Icon.
		GameObject	goIcon	= null;
		if( result_job_record != null )
		{
			goIcon	= CrateGachaResultIcon();
			UISprite	spriteIcon	= goIcon.GetComponent<UISprite>();
			// Colour 0 is used when there is no stored info for the job.
			int color_id = ( result_job_info != null ) ? result_job_info.ColorId : 0;
			spriteIcon.spriteName	= result_job_record.GetIconName( AcMapDataProxy.Sex,  color_id );
		}
		else if( result_item_record != null )
		{
			goIcon	= CreateGachaResultItemIcon();
			UISprite	spriteIcon	= goIcon.GetComponent<UISprite>();
			spriteIcon.spriteName	= "ui_" + result_item_record.PrefabName;
		}
		else
		{
			LcLogger.Error( "Gacha : Result is not found." );
			OpenActionSelect();
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			yield break;
		}

		// LWF.
		GameObject[]		lwf_prefab_list	= new GameObject[]{ m_prefabLwfGachaBegin, m_prefabLwfGachaResult, m_prefabLwfGachaEndLoop };
		int					lwf_num			= lwf_prefab_list.Length;
		AcLwfPlayer[]		lwfs			= new AcLwfPlayer[lwf_num];
		for( int n = 0; n < lwf_num; ++n )
		{
			GameObject	goLwf	= Object.Instantiate( lwf_prefab_list[n] ) as GameObject;
			if( goLwf != null )
			{
				Transform	transLwf	= goLwf.transform;
				// Each player is parented to this object with an identity pose, so it shares the
				// facility's space.
				transLwf.parent			= transform;
				transLwf.localPosition	= Vector3.zero;
				transLwf.localRotation	= Quaternion.identity;
				transLwf.localScale		= Vector3.one;
				
				AcLwfPlayer	player	= goLwf.GetComponent<AcLwfPlayer>();
				if( player != null )
				{
					if( result_job_record != null )
					{
						player.lwfName	+= result_job_record.RareLevel.ToString() + "_" + (n+1).ToString();
					}
					else
					{
						player.lwfName	+= "w_" + (n+1).ToString();
					}
					// One frame passes after renaming before IsLoaded is polled; each player
					// finishes loading before the next one is created.
					yield return null;
					while( !player.IsLoaded )
					{
						yield return null;
					}
					
					lwfs[n]	= player;
				}
			}
		}

		AcLwfPlayer	lwf_skillup	= null;
		{
			GameObject	goLwf	= Object.Instantiate( m_prefabLwfGachaSkillUp ) as GameObject;
			if( goLwf != null )
			{
				Transform	transLwf	= goLwf.transform;
				transLwf.parent			= goIcon.transform;
				transLwf.localPosition	= Vector3.zero;
				transLwf.localRotation	= Quaternion.identity;
				transLwf.localScale		= Vector3.one;
				
				lwf_skillup	= goLwf.GetComponent<AcLwfPlayer>();
				yield return null;
				while( !lwf_skillup.IsLoaded )
				{
					yield return null;
				}
			}
		}

		Singleton<AcMapSoundManager>.Instance.PlaySEBeginGacha();
		// The begin sound effect plays only while the begin animation runs.
		yield return StartCoroutine( StateGachaBegin( lwfs[0] ) );
		Singleton<AcMapSoundManager>.Instance.StopSEBeginGacha();

		if( result_job_record != null )
		{
			Singleton<AcMapSoundManager>.Instance.PlayJingleGetGacha( result_job_record.RareLevel );
		}
		else
		{
			// Items always use jingle value 5; jobs use their rare level.
			Singleton<AcMapSoundManager>.Instance.PlayJingleGetGacha( 5 );
		}

		// When this returns, the result animation has finished and the end-loop animation is
		// playing.
		yield return StartCoroutine( StateGacharResultBegin( goIcon, lwfs[1], lwfs[2] ) );

		// Show gacharesult.

		// Get dialog.
		m_resultDialog	= CreateGachaResultDialog();
		// If the result dialog cannot be created, the icon, the players and the skill-up player
		// are destroyed and the menu is restored.
		if( m_resultDialog == null )
		{
			if( goIcon != null )
			{
				Object.Destroy( goIcon );
			}

			for( int n = 0; n < lwfs.Length; ++n )
			{
				Object.Destroy( lwfs[n].gameObject );
				lwfs[n]	= null;
			}
			
			if( lwf_skillup != null )
			{
				Object.Destroy( lwf_skillup.gameObject );
				lwf_skillup = null;
			}

			OpenActionSelect();
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			
			yield break;
		}
		
		// Open dialog.
		m_isSelected	= false;
		m_isResult		= false;
		if( result_job_record != null )
		{
			m_resultDialog.WindowOpen( result_job_record, isNewJob, ( bool obj ) => {
				m_isResult		= obj;
				m_isSelected	= true;
			});
		}
		else if( result_item_record != null )
		{
			m_resultDialog.WindowOpen( result_item_record, ( bool obj ) => {
				m_isResult		= obj;
				m_isSelected	= true;
			});
		}

		// The level and unlock sequence runs only for a job that was already owned and has
		// levelled up; new jobs and items skip it.
		if( result_job_record != null && !isNewJob )
		{
			AcJobInfo	job_info	= AcMapDataProxy.GetJobInfo( result_job_record.Id );

			if( job_info != null && isLevelUp )
			{
				int		color_id = job_info.ColorId;

				if( unlock_ability_index >= 0 || unlock_color_index >= 0 )
				{
					// Shows the previous level first and waits for its exp animation, so the
					// unlock can be played over it.
					m_resultDialog.JobInfo.ChangeExParamAndIcon( job_info.Level - 1, job_info.ColorId );
					while( m_resultDialog.JobInfo.IsPlayExpUp )
					{
						yield return null;
					}
				}

				if( unlock_color_index >= 0 )
				{
					// Colour ids are one more than their unlock index: index 0 gives colour 1.
					color_id	= unlock_color_index + 1;
				}
				
				if( unlock_ability_index >= 0 || unlock_color_index >= 0 )
				{
					// SkillUp Lwf.
					bool	isEnd	= false;
					// The skill-up animation plays once and is awaited before the help panel and
					// icon change.
					lwf_skillup.Play( false, delegate() { 
						isEnd	= true;
					});
					while( !isEnd )
					{
						yield return null;
					}
				}


				{
					uint help_id = 80640;
					
					// help Panel.
					if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
					{		
						// The help panel opens only after any exp animation still running has
						// finished, so the two do not overlap.
						while( m_resultDialog.JobInfo.IsPlayExpUp )
						{
							yield return null;
						}
						Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
				
						while( Singleton<AcHelpPanel>.Instance.IsOpen )
						{
							yield return null;
						}
					}
				}
				
				// Uses colour_id, which is the unlocked colour if one was reached, otherwise the
				// job's current colour.
				m_resultDialog.JobInfo.ChangeJobIcon( color_id );

				if( unlock_color_index >= 0 )
				{
					// Change job color.
					color_id	= unlock_color_index + 1;
					UISprite	spriteIcon	= goIcon.GetComponent<UISprite>();
					spriteIcon.spriteName	= result_job_record.GetIconName( AcMapDataProxy.Sex,  color_id );
					// Updates the large icon sprite first, then the stored colour, then the hero
					// avatar if this job is equipped.
					yield return StartCoroutine( StateJobColorChange( job_info, color_id ) );
				}

				if( unlock_ability_index >= 0 || unlock_color_index >= 0 )
				{
					// Plays the unlock animation and then settles the display at the new level and
					// colour.
					m_resultDialog.JobInfo.PlaySkillUnlock( job_info.Level, job_info.ColorId );
					while( m_resultDialog.JobInfo.IsPlayExpUp )
					{
						yield return null;
					}
					m_resultDialog.JobInfo.ChangeExParamAndIcon( job_info.Level, job_info.ColorId );
				}
				
				// Each help entry opens only if the help panel exists and the entry is still
				// unread, and the flow waits for it to close.
				if( unlock_ability_index >= 0 )
				{
					uint help_id = 80710;
					// help Panel.
					if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
					{		
						Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
				
						while( Singleton<AcHelpPanel>.Instance.IsOpen )
						{
							yield return null;
						}
					}
				}
				if( unlock_color_index >= 0 )
				{
					uint help_id = 80700;
					// help Panel.
					if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
					{		
						Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
				
						while( Singleton<AcHelpPanel>.Instance.IsOpen )
						{
							yield return null;
						}
					}
				}
			}
		}		

		// Closing.

		while( !Input.GetMouseButton(0) )
		{
			yield return null;
		}
		
		if( result_item_record != null )
		{
			uint help_id = 80680;
			// help Panel.
			if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
			{		
				Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
		
				while( Singleton<AcHelpPanel>.Instance.IsOpen )
				{
					yield return null;
				}
			}
		}
		
		// Result fade.
		float	alpha	= 1.0f;
		UISprite		spriteFadeIcon	= goIcon.GetComponent<UISprite>();
		AcLwfPlayer		playerFade	= lwfs[2];
		while( alpha > 0.0f )
		{
			alpha	-= Time.deltaTime * ( 1.0f / 0.3f );
			if( alpha < float.Epsilon ) alpha = 0.0f;
			
			spriteFadeIcon.alpha	= alpha;
			playerFade.SetAlpha( alpha );
			
			yield return null;
		}
		
		// The players are destroyed only after the fade, since the end-loop player is faded along
		// with the icon.
		for( int n = 0; n < lwfs.Length; ++n )
		{
			Object.Destroy( lwfs[n].gameObject );
			lwfs[n]	= null;
		}

		if( lwf_skillup != null )
		{
			Object.Destroy( lwf_skillup.gameObject );
			lwf_skillup = null;
		}
		
		// Destroy icon.
		if( goIcon != null )
		{
			Object.Destroy( goIcon );
		}
	}

	// begin lwf.
	IEnumerator StateGachaBegin( AcLwfPlayer aPlayer )
	{
		// Plays the animation once. The wait ends when it finishes or when mouse button 0 is down,
		// and then the player is deactivated but not destroyed.
		bool	isPlaying	= true;
		aPlayer.Play( false, delegate(){
			isPlaying	= false;
		});

		while( isPlaying && !Input.GetMouseButton(0) )
		{
			yield return null;
		}

		aPlayer.gameObject.SetActive( false );
	}

	/// <summary>
	/// Plays every tween on the icon forward and activates and plays the result animation. It waits
	/// until each tween's factor reaches 0.99 and the animation finishes, then swaps to the
	/// end-loop player with looping on.
	/// </summary>
	IEnumerator StateGacharResultBegin( GameObject aGoIcon, AcLwfPlayer aPlayer, AcLwfPlayer aEndPlayer )
	{
		UITweener[]	tweener_list	= null;
		if( aGoIcon != null )
		{
			tweener_list	= aGoIcon.GetComponents<UITweener>();
		}
		foreach( var tween in tweener_list )
		{
			tween.PlayForward();
		}

		bool	isPlaying	= true;

		aPlayer.gameObject.SetActive( true );

		aPlayer.Play( false, delegate(){
			isPlaying	= false;
		});

		foreach( var tween in tweener_list )
		{
			while( tween.tweenFactor < 0.99f )
			{
				yield return null;
			}
		}

		while( isPlaying )
		{
			yield return null;
		}

		aPlayer.gameObject.SetActive( false );
		aEndPlayer.gameObject.SetActive( true );
		aEndPlayer.Play( true );
	}

	/// <summary>
	/// Writes the colour into the given job info. If that job is the equipped one, ChangeJob
	/// reapplies it and the hero avatar is rebuilt with the current colour.
	/// </summary>
	IEnumerator StateJobColorChange( AcJobInfo aJobInfo, int aColorId )
	{
		aJobInfo.ColorId	= aColorId;

		// Change Color.
		if( AcMapDataProxy.JobId == aJobInfo.JobId )
		{
			AcMapDataProxy.ChangeJob( AcMapDataProxy.JobId );

			bool		isEnd		= false;
			GameObject	goHero		= Singleton<AcMapController>.Instance.Hero.GetHeroObject();
			EResultCodeLibrary	ret	= EResultCodeLibrary.SUCCESS;
			SingletonDontDestroyGameObject<AcHeroFactory>.Instance.ChangeAvatar( goHero, AcMapDataProxy.JobId, AcMapDataProxy.Sex, AcMapDataProxy.ColorId,
					delegate( EResultCodeLibrary result, GameObject go ) {
						goHero	= go;
						isEnd	= true;
						ret		= result;
					});
			while( !isEnd )
			{
				yield return null;
			}

			// The factory hands back the new hero object, which replaces the one the map
			// controller holds.
			Singleton<AcMapController>.Instance.Hero.SetHeroObject( goHero );
		}
	}

	/// <summary>
	/// Plays a multi-draw result. It loads three animation players, creates a slot icon for each
	/// draw plus the bonus, and plays the begin animation, which a press can skip. It then opens
	/// the icons one by one and rebuilds the avatar if its stored colour changed. It shows unread
	/// help panels, opens the result dialog, and after a press fades the panel and destroys
	/// everything it created.
	/// </summary>
	IEnumerator StateMultiGachaResult( Protocol.S2C_PlayJobGacha aGachaData, List<AcJobInfo> aPreJobInfoList,
													bool aIsLevelUp, bool aIsSubAbilityUnlock, bool aIsColorUnlock )
	{
		m_panel11GachaResultPanel.alpha		= 1;

		// LWF.
		GameObject[]		lwf_prefab_list	= new GameObject[]{ m_prefabLwfGacha10Begin, m_prefabLwfGacha10Result, m_prefabLwfGacha10EndLoop };
		int					lwf_num			= lwf_prefab_list.Length;
		AcLwfPlayer[]		lwfs			= new AcLwfPlayer[lwf_num];

		for( int n = 0; n < lwf_num; ++n )
		{
			GameObject	goLwf	= Object.Instantiate( lwf_prefab_list[n] ) as GameObject;
			if( goLwf != null )
			{
				Transform	transLwf	= goLwf.transform;
				transLwf.parent			= transform;
				transLwf.localPosition	= Vector3.zero;
				transLwf.localRotation	= Quaternion.identity;
				transLwf.localScale		= Vector3.one;
				
				AcLwfPlayer	player	= goLwf.GetComponent<AcLwfPlayer>();
				if( player != null )
				{
					// Only the 1-based index is appended; rarity plays no part in the multi-draw
					// animation names.
					player.lwfName	+= (n+1).ToString();
					yield return null;
					while( !player.IsLoaded )
					{
						yield return null;
					}
					
					lwfs[n]	= player;
				}
			}
		}
		
		int					gacha_num			= aGachaData.data_list.Count;
		List<AcTownGachaResultIcon>	icon_list	= new List<AcTownGachaResultIcon>();
		AcTownGachaResultIcon		last_icon	= null;

		for( int n = 0; n < gacha_num; ++n )
		{
			Protocol.S2C_PlayJobGacha.GachaData data = aGachaData.data_list[n];

			Transform				transParent	= m_trans11GachaResultRoot.GetChild(n);
			AcTownGachaResultIcon	icon		= null;

			// Icons are created one draw at a time, in order. Later draws of the same job see the
			// snapshot updates made by earlier ones.
			yield return StartCoroutine( StateCreateResultIcon( n, data.job_info, data.item_info, transParent, aPreJobInfoList, icon_list ) );
		}

		List<AcTownGachaResultIcon>	list	= new List<AcTownGachaResultIcon>();
		// The bonus goes into the slot after the last draw and into its own list; with no bonus
		// job or item, the list stays empty and last_icon stays null.
		yield return StartCoroutine( StateCreateResultIcon( gacha_num, aGachaData.bonus_job_info, aGachaData.bonus_item_info,
									m_trans11GachaResultRoot.GetChild( gacha_num ), aPreJobInfoList, list ) );
		if( list.Count > 0 )
		{
			last_icon	= list[0];
		}


		Singleton<AcMapSoundManager>.Instance.PlaySEBeginGacha();
		yield return StartCoroutine( StateGachaBegin( lwfs[0] ) );
		Singleton<AcMapSoundManager>.Instance.StopSEBeginGacha();

		// Multi draws always use jingle value 5, whatever the rarity.
		Singleton<AcMapSoundManager>.Instance.PlayJingleGetGacha( 5 );

		yield return StartCoroutine( StateMultiGacharResultBegin( icon_list, last_icon, lwfs[1], lwfs[2] ) );


		// Change body color.
		AcJobInfo		current_job_info	= AcMapDataProxy.GetJobInfo( AcMapDataProxy.JobId );
		// In a multi draw, icon creation may have changed the stored colours of owned jobs. The
		// avatar is rebuilt only when the equipped job's stored colour differs from the colour
		// currently shown.
		if( current_job_info != null && current_job_info.ColorId != AcMapDataProxy.ColorId )
		{
			AcMapDataProxy.ChangeJob( AcMapDataProxy.JobId );
			
			bool				isEnd		= false;
			GameObject			goHero		= Singleton<AcMapController>.Instance.Hero.GetHeroObject();
			EResultCodeLibrary	ret			= EResultCodeLibrary.SUCCESS;
			SingletonDontDestroyGameObject<AcHeroFactory>.Instance.ChangeAvatar( goHero, AcMapDataProxy.JobId, AcMapDataProxy.Sex, AcMapDataProxy.ColorId,
			                                                                         delegate( EResultCodeLibrary result, GameObject go ) {
				goHero	= go;
				isEnd	= true;
				ret		= result;
			});
			while( !isEnd )
			{
				yield return null;
			}
			
			Singleton<AcMapController>.Instance.Hero.SetHeroObject( goHero );
		}

		// Help panel.
		if( aIsLevelUp )
		{
			{
				uint help_id = 80640;
				
				// help Panel.
				if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
				{		
					Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
					
					while( Singleton<AcHelpPanel>.Instance.IsOpen )
					{
						yield return null;
					}
				}
			}
			
			if( aIsSubAbilityUnlock )
			{
				uint help_id = 80710;
				// help Panel.
				if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
				{		
					Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
					
					while( Singleton<AcHelpPanel>.Instance.IsOpen )
					{
						yield return null;
					}
				}
			}
			if( aIsColorUnlock )
			{
				uint help_id = 80700;
				// help Panel.
				if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
				{		
					Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
					
					while( Singleton<AcHelpPanel>.Instance.IsOpen )
					{
						yield return null;
					}
				}
			}
		}
		
		// Show gacharesult.
		
		// Get dialog.
		m_resultDialog	= CreateGachaResultDialog();
		// If the dialog cannot be created, the slot icons and players are destroyed and the menu
		// is restored.
		if( m_resultDialog == null )
		{
			for( int n = 0; n < icon_list.Count; ++n )
			{
				Object.Destroy( icon_list[n].gameObject );
			}
			

			for( int n = 0; n < lwfs.Length; ++n )
			{
				Object.Destroy( lwfs[n].gameObject );
				lwfs[n]	= null;
			}
			
			OpenActionSelect();
			Singleton<AcMapController>.Instance.Menu.ShowBottomMenu();
			
			yield break;
		}
		
		// Open dialog.
		m_isSelected	= false;
		m_isResult		= false;
		
		m_resultDialog.WindowOpen( ( bool obj ) => {
			m_isResult		= obj;
			m_isSelected	= true;
		});
		
		// Closing.
		while( !Input.GetMouseButton(0) )
		{
			yield return null;
		}
		
		// The item help entry applies if the draw returned any item, either a regular one or the
		// bonus.
		if( aGachaData.bonus_item_info != null || aGachaData.item_info_list.Count > 0 )
		{
			uint help_id = 80680;
			// help Panel.
			if( Singleton<AcHelpPanel>.IsValid && !Singleton<AcHelpPanel>.Instance.IsReadHelp(help_id) )
			{		
				Singleton<AcHelpPanel>.Instance.OpenHelp(help_id);
				
				while( Singleton<AcHelpPanel>.Instance.IsOpen )
				{
					yield return null;
				}
			}
		}
		
		// Result fade.
		{
			// Fades the panel at 1/0.3 per second, yielding before each step, and keeps the
			// end-loop player's alpha in step until the panel alpha reaches float.Epsilon or
			// below.
			AcLwfPlayer		player		= lwfs[2];
			float			speed		= 1.0f / 0.3f;
			while( m_panel11GachaResultPanel.alpha > float.Epsilon )
			{
				yield return null;
				m_panel11GachaResultPanel.alpha	-= speed * Time.deltaTime;
				player.SetAlpha( m_panel11GachaResultPanel.alpha );
				
			}
		}

		// The loop can stop slightly below zero, so the alpha is pinned to 0.
		m_panel11GachaResultPanel.alpha	= 0;
		
		for( int n = 0; n < lwfs.Length; ++n )
		{
			Object.Destroy( lwfs[n].gameObject );
			lwfs[n]	= null;
		}


		for( int n = 0; n < icon_list.Count; ++n )
		{
			Object.Destroy( icon_list[n].gameObject );
		}
		
		if( last_icon != null )
		{
			Object.Destroy( last_icon.gameObject );
		}
	}

	/// <summary>
	/// Builds one slot icon. For a job it looks up that job's snapshot, adds 1 exp, and raises the
	/// level when exp equals the level record's LevelUpExp. It then updates the snapshot, so a
	/// repeat of the same job starts from there. Example: level 4, exp 9, LevelUpExp 10 gives exp
	/// 10 and level 5. If level 5 is a colour unlock level at index 1, the snapshot and the stored
	/// info both get colour 2. A job with no snapshot gets no icon.
	/// </summary>
	IEnumerator StateCreateResultIcon( int index, Protocol.JobInfo job_info, Protocol.ItemInfo item_info, Transform transParent, List<AcJobInfo> aPreJobInfoList, List<AcTownGachaResultIcon> icon_list )
	{
		Transform	trans	= null;
		if( job_info != null )
		{
			AcJobInfo	info		= null;
			for( int m = 0; m < aPreJobInfoList.Count; ++m )
			{
				if( aPreJobInfoList[m].JobId == job_info.job_id )
				{
					info = aPreJobInfoList[m];
					break;
				}
			}

			int		color_id	= 0;
			if( info != null )
			{
				color_id		= info.ColorId;
				int		level	= info.Level;
				int		exp		= info.Exp + 1;
				AcLwfPlayer	lwf_skillup	= null;

				// A snapshot at level 0 marks a job that was new in this reply; its first draw
				// shows as level 1 with exp 0.
				if( info.Level == 0 )
				{
					// New.
					level		= 1;
					exp			= 0;
				}
				else
				{
					// Level up 
					AcMasterDataHeroJobLevelRecord	level_record	= AcMasterDataHeroJobLevel.GetRecord( (uint)info.Level );
					if( level_record.LevelUpExp == exp )
					{
						level ++;
						
						// New unlock.
						int color_index = Singleton<AcMasterDataAll>.Instance.GetUnlockJobColorLevels().IndexOf( level );
						bool ability = Singleton<AcMasterDataAll>.Instance.GetUnlockSubAbilityLevels().Contains( level );
						if( color_index >= 0 || ability )
						{

							// SkillUp Lwf.
							GameObject	goLwf	= Object.Instantiate( m_prefabLwfGachaSkillUpSmall ) as GameObject;
							if( goLwf != null )
							{
								Transform	transLwf	= goLwf.transform;
								transLwf.localPosition	= Vector3.zero;
								transLwf.localRotation	= Quaternion.identity;
								transLwf.localScale		= Vector3.one;
								
								lwf_skillup	= goLwf.GetComponent<AcLwfPlayer>();
								yield return null;
								while( !lwf_skillup.IsLoaded )
								{
									yield return null;
								}
							}

							if( color_index >= 0 )
							{
								// The stored info is recoloured as well, which is what the avatar
								// check in StateMultiGachaResult compares against.
								info.ColorId = color_index + 1;
								AcJobInfo	stored_info	= AcMapDataProxy.GetJobInfo( (uint)job_info.job_id );
								if( stored_info != null )
								{
									stored_info.ColorId = info.ColorId;
								}
							}
						}
					}
				}

				GameObject	goJobIcon	= Object.Instantiate( m_prefabGachaResultSmallIcon ) as GameObject;
				trans						= goJobIcon.transform;

				AcTownGachaResultIcon icon = goJobIcon.GetComponent<AcTownGachaResultIcon>();
				// The icon gets the colour and the level and exp from before this draw, plus the
				// new flag. The snapshot is advanced only after the icon is set.
				icon.SetInfo( job_info, AcMapDataProxy.Sex, color_id, info.Level, info.Exp, (info.Level == 0), lwf_skillup );
				icon_list.Add( icon );
				info.Level	= level;
				info.Exp	= exp;
			}
		}
		else if( item_info != null )
		{
			GameObject	goItemIcon	= Object.Instantiate(m_prefabGachaResultItemSmallIcon) as GameObject;
			trans						= goItemIcon.transform;
			AcTownGachaResultIcon icon = goItemIcon.GetComponent<AcTownGachaResultIcon>();
			icon.SetInfo( item_info );
			icon_list.Add( icon );
		}
		
		// Icons are reparented into their slot with an identity pose, so slot placement comes from
		// the root's children.
		if( trans != null )
		{
			trans.parent 				= transParent;
			trans.localPosition			= Vector3.zero;
			trans.localRotation			= Quaternion.identity;
			trans.localScale			= Vector3.one;
		}
	}

	/// <summary>
	/// Unlike the single draw, the result animation here cannot be skipped. After it ends, the loop
	/// player starts, regular icons open at m_time11GachaIconInterval, and the bonus opens after
	/// the longer wait. The coroutine returns only when every icon has stopped playing.
	/// </summary>
	IEnumerator StateMultiGacharResultBegin( List<AcTownGachaResultIcon> aIconList, AcTownGachaResultIcon aLastIcon, AcLwfPlayer aPlayer, AcLwfPlayer aEndPlayer )
	{
		bool	isPlaying	= true;
		aPlayer.gameObject.SetActive( true );
		
		aPlayer.Play( false, delegate(){
			isPlaying	= false;
		});
		
		while( isPlaying )
		{
			yield return null;
		}
		
		aPlayer.gameObject.SetActive( false );
		aEndPlayer.gameObject.SetActive( true );
		aEndPlayer.Play( true );

		int icon_num = aIconList.Count;
		for( int n = 0; n < icon_num; ++n )
		{
			AcTownGachaResultIcon	icon	= aIconList[n];
			icon.Open();
			
			yield return new WaitForSeconds( m_time11GachaIconInterval );
		}
		
		if( aLastIcon != null )
		{
			yield return new WaitForSeconds( m_time11GachaLastIconInterval );
			
			aLastIcon.Open();
		}
		
		for( int n = 0; n < icon_num; ++n )
		{
			AcTownGachaResultIcon	icon	= aIconList[n];
			while( icon.IsPlaying )
			{
				yield return null;
			}
		}
		if( aLastIcon != null )
		{
			while( aLastIcon.IsPlaying )
			{
				yield return null;
			}
		}
	}


	// Create gacha ask dialog.
	protected AcTownGachaAskDialog CreateGachaAskDialog()
	{
		// Dialogs are parented under this object and placed 3 panel-depth units above the
		// facility's own panel when that panel exists. A prefab without the component is destroyed
		// and null is returned.
		GameObject	goDialog	= Object.Instantiate( m_prefabGachaAskDialog ) as GameObject;
		goDialog.transform.parent			= gameObject.transform;
		goDialog.transform.localPosition	= Vector3.zero;
		goDialog.transform.localRotation	= Quaternion.identity;
		goDialog.transform.localScale		= Vector3.one;

		AcTownGachaAskDialog	dialog		= goDialog.GetComponent<AcTownGachaAskDialog>();
		if( dialog == null )
		{
			Object.Destroy( goDialog );
			return null;
		}

		if( m_panel != null )
		{
			dialog.SetPanelDepth( m_panel.depth + 3 );
		}

		return dialog;
	}

	protected GameObject CrateGachaResultIcon()
	{
		GameObject	goIcon	= Object.Instantiate( m_prefabGachaResultIcon ) as GameObject;
		if( goIcon == null )
		{
			return null;
		}

		// Unlike the dialogs, this large icon keeps the prefab's own local pose instead of
		// identity.
		Transform	transPrefab	= m_prefabGachaResultIcon.transform;

		Transform	transIcon	= goIcon.transform;
		transIcon.parent			= transform;
		transIcon.localPosition		= transPrefab.localPosition;
		transIcon.localRotation		= transPrefab.localRotation;
		transIcon.localScale		= transPrefab.localScale;

		return goIcon;
	}

	
	protected GameObject CreateGachaResultItemIcon()
	{
		GameObject	goIcon	= Object.Instantiate( m_prefabGachaResultItemIcon ) as GameObject;
		if( goIcon == null )
		{
			return null;
		}
		
		// Copies the prefab's local pose in the same way as CrateGachaResultIcon.
		Transform	transPrefab	= m_prefabGachaResultItemIcon.transform;
		
		Transform	transIcon	= goIcon.transform;
		transIcon.parent			= transform;
		transIcon.localPosition		= transPrefab.localPosition;
		transIcon.localRotation		= transPrefab.localRotation;
		transIcon.localScale		= transPrefab.localScale;
		
		return goIcon;
	}

	// Create gacha resultdialog.
	protected AcTownGachaResultDialog CreateGachaResultDialog()
	{
		// Created the same way as the ask dialog; callers clean up and return to the menu when
		// this returns null.
		GameObject	goDialog	= Object.Instantiate( m_prefabGachaResultDialog ) as GameObject;
		goDialog.transform.parent			= gameObject.transform;
		goDialog.transform.localPosition	= Vector3.zero;
		goDialog.transform.localRotation	= Quaternion.identity;
		goDialog.transform.localScale		= Vector3.one;

		AcTownGachaResultDialog	dialog		= goDialog.GetComponent<AcTownGachaResultDialog>();
		if( dialog == null )
		{
			Object.Destroy( goDialog );
			return null;
		}

		if( m_panel != null )
		{
			dialog.SetPanelDepth( m_panel.depth + 3 );
		}

		return dialog;
	}

	

//-------------------------------- explanation method --------------------------------
	
	//! Back button clicked.
	public void OnClickBack()
	{
		// Back goes, in priority order, to the action menu (as selection -1), then the result
		// dialog, then the list menu; with none of them set, only the cancel sound plays.
		AcUISoundController.PlayCancel();

		if( m_actionSelectMenu != null )
		{
			OnSelectedAction( -1 );
		}
		else if( m_resultDialog != null )
		{
			m_resultDialog.OnClickBack();
		}
		else if( m_GachaListMenu != null )
		{
			m_GachaListMenu.WindowClose();
		}
	}

	// Open table list menu.
	protected void OpentTableListMenu()
	{
		// The list menu gets its own back-button label; the action menu's label is set again when
		// OpenActionSelect rebuilds the menu.
		Singleton<AcTownMessageWindow>.Instance.EventReceiver = gameObject;
		Singleton<AcMapController>.Instance.Menu.ShowBottomBackButton( AcGameUtility.ConvertText("TX_MP_IF_540000") );
		StartCoroutine( StateOpentTableListMenu() );
	}

	IEnumerator StateOpentTableListMenu()
	{
		// The list menu is created while the message window closes, but it opens only after the
		// window reports closed.
		Singleton<AcTownMessageWindow>.Instance.WindowClose();

		m_GachaListMenu		= CreateGachaListMenu();

		while( Singleton<AcTownMessageWindow>.Instance.IsOpen() )
		{
			yield return null;
		}
		
		m_GachaListMenu.WindowOpen();

		// The list menu is destroyed and the action menu rebuilt once the list menu reports
		// closed, whether OnClickBack or the menu itself closed it.
		while( m_GachaListMenu.IsOpen() )
		{
			yield return null;
		}
		
		Object.Destroy( m_GachaListMenu.gameObject );
		m_GachaListMenu		= null;

		OpenActionSelect();
	}

	protected AcTownGachaListMenu CreateGachaListMenu()
	{
		// Built like the dialogs: parented with an identity pose and placed 3 depth units above
		// this facility's panel.
		GameObject	go	= Object.Instantiate( m_prefabGachaListMenu ) as GameObject;
		go.transform.parent			= gameObject.transform;
		go.transform.localPosition	= Vector3.zero;
		go.transform.localRotation	= Quaternion.identity;
		go.transform.localScale		= Vector3.one;

		AcTownGachaListMenu	dialog		= go.GetComponent<AcTownGachaListMenu>();
		if( dialog == null )
		{
			Object.Destroy( go );
			return null;
		}

		if( m_panel != null )
		{
			dialog.SetPanelDepth( m_panel.depth + 3 );
		}

		return dialog;
	}


//-------------------------------- implementation method

	protected override void Awake()
	{
		base.Awake();

		// Network callbacks are registered for this object's lifetime, and OnDestroy removes the
		// same delegates so replies stop reaching a destroyed object.
		AcNetworkManager.RegistNetworkCallbackPlayJobGacha( OnPlayJobGachaCallback );
		AcNetworkManager.RegistNetworkCallbackChangeJobColor( OnChangeJobColorCallback );

		m_dgBackButton	= new EventDelegate( OnClickBack );
	}

	void OnDestroy()
	{
		AcNetworkManager.UnregistNetworkCallbackPlayJobGacha( OnPlayJobGachaCallback );
		AcNetworkManager.UnregistNetworkCallbackChangeJobColor( OnChangeJobColorCallback );
	}


//-------------------------------- protocol method

	// PlayJobGacha network callback.
	ENetworkReceiveCallbackResult OnPlayJobGachaCallback( AcReceiveHeader aHeader, Protocol.S2C_PlayJobGacha aData )
	{
		// The data is stored before the header, so whenever the polling coroutine sees a non-null
		// header, the matching data is already set.
		m_PlayJobGachaData		= aData;
		m_PlayJobGachaHeader	= aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}

	// Change job color network callback. ( Currently not used. )
	ENetworkReceiveCallbackResult OnChangeJobColorCallback( AcReceiveHeader aHeader, Protocol.S2C_ChangeJobColor aData )
	{
		m_changeJobColorData		= aData;
		m_changeJobColorHeader		= aHeader;
		return ENetworkReceiveCallbackResult.SUCCESS;
	}
}
