/*
 * Builds and runs a two-tab mission window: the daily tab lists about the last week of missions
 * grouped by date, and the weekly tab shows one row per cooperating user plus a progress item
 * toward the next weekly reward. SetInfo creates every row from AcDailyMissionData and adds each
 * to the shared AcMultiListMenu under its tab's panel index. The weekly progress item is the
 * exception: it is built once in Awake under its own root. Tab clicks go through OnClickTab, which
 * swaps tab visuals, the bottom label and the visible panel. Open stores the callback that both
 * the user-row buttons and the send-all button forward to.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using Protocol;

/**
 * @brief デイリーミッション選択メニュー
 * @see AcTownShopActionSelectMenu
 */
public class AcTownDailyMissionActionSelectMenu : AcTownShopActionSelectMenu
{

	public UIButton ButtonAllSend { get { return m_buttonAllSend; } }

	/// <summary>
	/// Returns the live list that SetInfo clears and refills, not a copy.
	/// </summary>
	public List<AcTownDailyMissionActionSelectItem> FriendItemList { get { return m_friendItemList; } }

	//------------------------------------------------------------------------

	[SerializeField]
	float m_itemHeight = 110f;

	/// <summary>
	/// Gap added between date groups, in the list's local units.
	/// </summary>
	[SerializeField]
	float m_separateHeight = 16f;

	[SerializeField]
	private UIButton[] m_buttonTabs;

	[SerializeField]
	private UIButton m_buttonAllSend;

	[SerializeField]
	private UISprite[] m_spriteTabsBg;

	[SerializeField]
	private Transform m_rootWeeklyMission;

	[SerializeField]
	private GameObject m_prefabDailyMissionItem;

	[SerializeField]
	private GameObject m_prefabWeeklyMissionItem;

	[SerializeField]
	private GameObject m_prefabFriendItem;

	[SerializeField]
	private GameObject m_prefabSepareteItem;

	[SerializeField]
	private UILabel m_labelBottomInfo;

	/// <summary>
	/// One list menu with a panel per tab; rows are added with the TAB_INDEX value of the panel
	/// they belong to.
	/// </summary>
	[SerializeField]
	private AcMultiListMenu m_listMenu;



	//------------------------------------------------------------------------

	private int m_selectedIndex = (int)TAB_INDEX.DAILY;
	/// <summary>
	/// Stays false until the first Update has applied the starting tab's visuals; OnClickTab skips
	/// sound and tab swaps until then.
	/// </summary>
	private bool m_isInitialized = false;
	/// <summary>
	/// Weekly progress row created in Awake; null if the prefab lacks the item component.
	/// </summary>
	private AcTownDailyMissionActionSelectItem m_weeklyItem;

	private List<AcTownDailyMissionActionSelectItem> m_friendItemList = new List<AcTownDailyMissionActionSelectItem>();

	/// <summary>
	/// Bottom-label texts built in SetInfo; SetActiveTab shows the one for the selected tab.
	/// </summary>
	private string m_textRestTime = "";
	private string m_textCountingPeriod = "";

	/// <summary>
	/// Set by Open; receives the clicked user row, or null from the send-all button.
	/// </summary>
	private Action<AcTownDailyMissionActionSelectItem> m_staminaSendCallback;

	//------------------------------------------------------------------------

	private enum TAB_INDEX
	{
		/// <summary>
		/// These values double as indices into m_buttonTabs, m_spriteTabsBg and the list menu's
		/// panels.
		/// </summary>
		DAILY,
		WEEKLY
	}

	//------------------------------------------------------------------------

	public class tabclic_callback
	{
		/// <summary>
		/// Each instance keeps its own tab index so the parameterless OnClick can pass it to the
		/// handler; see Awake.
		/// </summary>
		public int index;
		public Action<int> onClick;

		public void OnClick()
		{
			onClick( index );
		}
	}

	//------------------------------------------------------------------------

	public void SetInfo( AcDailyMissionData aData )
	{
		// firstDayOfNextWeek holds midnight of the day after today; it bounds the daily list and
		// the reset countdown.
		DateTime now = AcMapDataProxy.ServerTime;
		DateTime today = now.Date;
		DateTime firstDayOfNextWeek = today.AddDays( 1 );

		List<DailyMissionInfo> missionList = aData.DailyList;
		// Sorts the list from aData in place: newest date first, then highest daily index, so rows
		// with the same date sit together for the separator check.
		missionList.Sort( ( DailyMissionInfo x, DailyMissionInfo y ) => {
			if( y.mission_date != x.mission_date ) return ( y.mission_date - x.mission_date );
			return ( y.mission_daily_index - x.mission_daily_index );
		});

		int count = missionList.Count;

		float itemPosition = 0;
		int beforeDate = 0;

		for( int i = 0; i < count; i++ ) {
			DailyMissionInfo info = missionList[ i ];

			DateTime serverDate = AcGameUtility.ConvertServerTime( info.mission_date );

			TimeSpan span = ( firstDayOfNextWeek - serverDate );

			// Keeps entries no later than today and within a week: a date at today's midnight
			// gives a 1-day span, six days earlier gives 7 and is kept, and seven days earlier
			// gives 8 and is dropped.
			if( ( serverDate <= today ) && ( span.Days <= 7 ) ) {

				// セパレータ挿入
				if( ( beforeDate != 0 ) && ( beforeDate != info.mission_date ) ) {
					// A separator goes between two date groups but never above the first one,
					// while beforeDate is still 0. It is centred half its height below the current
					// position, and the position then drops by its full height.
					DateTime date = AcGameUtility.ConvertServerTime( info.mission_date );

					AcTownDailyMissionActionSelectSeparateItem separateItem = CreateSeparateItem();
					separateItem.SetInfo( date );

					Transform separateTransform = separateItem.transform;
					separateTransform.localPosition = new Vector3( 0, ( ( itemPosition - ( m_separateHeight * 0.5f ) ) ), 0 );
					itemPosition -= m_separateHeight;
				}

				beforeDate = info.mission_date;

				// 各ミッションデータ
				AcTownDailyMissionActionSelectItem item = CreateMissionItem();

				if( item != null ) {
					item.SetInfo( info, today );

					Transform itemTransform = item.transform;
					// The first row is centred at 0; each later row steps down half a height
					// before and after it is placed. With the defaults 110 and 16, rows sit at 0
					// and -110, a separator after them is centred at -173, and the next row sits
					// at -236.
					if( itemPosition != 0 ) itemPosition -= ( m_itemHeight * 0.5f );
					itemTransform.localPosition = new Vector3( 0, itemPosition, 0 );
					itemPosition -= ( m_itemHeight * 0.5f );
				}
			}
		}

		// FriendItemList is rebuilt to hold only the weekly users from this call.
		m_friendItemList.Clear();

		// 今週
		if( aData.WeeklyData != null ) {
			// Becomes true if any user row's button is enabled; it then sets whether the send-all
			// button is enabled.
			bool enabled = false;


			List<CoopUserInfo> coopUserList = aData.WeeklyData.coop_user_info;
			string maxCount = aData.WeeklyMissionMaxCount.ToString();

			int listCount = coopUserList.Count;

			for( int i = 0; i < listCount; i++ ) {
				AcTownDailyMissionActionSelectItem item = CreateFriendItem();

				if( item != null ) {
					item.SetInfo( coopUserList[ i ], maxCount, OnClickItem );
					m_friendItemList.Add( item );

					if( item.IsButtonEnabled()) {
						enabled = true;
					}
				}
			}

			m_weeklyItem.gameObject.SetActive( true );

			int nextValue = 0;
			int beforeValue = 0;
			int nextReward = 0;

			int arrayCount = aData.WeeklyTargetValueList.Count;

			// Finds the first target above the cleared count. With targets 5, 10, 20 and 7
			// cleared, it stops at index 1 with beforeValue 5 and nextValue 10. If every target is
			// reached, nextReward ends equal to the target count and both values hold the last
			// target.
			for( nextReward = 0; nextReward < arrayCount; ++nextReward ) {
				nextValue = aData.WeeklyTargetValueList[ nextReward ];
				if( aData.WeeklyCleardMissionCount < nextValue ) {
					break;
				}
				beforeValue = nextValue;
			}

			m_weeklyItem.SetInfo( aData.WeeklyCleardMissionCount, beforeValue, nextValue, aData.WeeklyRewardList[ nextReward ] );
			m_buttonAllSend.enabled = enabled;


		} else {
			m_weeklyItem.gameObject.SetActive( false );
		}



		// 次の更新日時
		TimeSpan resetSpan = ( firstDayOfNextWeek - now );
		// Shows the hours left until the next midnight, plus one: at 21:30 the span is 2h30m and
		// the text shows 3, and the last hour shows 1 rather than 0.
		m_textRestTime = AcGameUtility.ConvertText( "TX_MP_MN_83000", "time", ( resetSpan.Hours + 1 ).ToString() );

		// 集計期間
		DateTime firstDayOfWeek = today.Date.AddDays( ( 0 - ( 6 + ( int )now.DayOfWeek ) % 7 ) );
		// Steps back (6 + DayOfWeek) % 7 days to a Monday: Wednesday (3) goes 2 days back, Monday
		// 0 and Sunday 6. The period ends on the Sunday six days later.
		m_textCountingPeriod = AcGameUtility.ConvertText( "TX_MP_MN_84000", "begin", firstDayOfWeek.ToString( "yyyy/M/d" ), "end", firstDayOfWeek.AddDays( 6 ).ToString( "yyyy/M/d" ) );

		// The label starts with the rest time; selecting the weekly tab replaces it with the
		// counting period.
		m_labelBottomInfo.text = m_textRestTime;
	}

	//------------------------------------------------------------------------

	private AcTownDailyMissionActionSelectItem CreateMissionItem()
	{
		// Adds the row to the daily panel; if the prefab lacks the row component, the object is
		// destroyed and null is returned.
		GameObject itemObject = Instantiate( m_prefabDailyMissionItem ) as GameObject;
		AcTownDailyMissionActionSelectItem item = itemObject.GetComponent<AcTownDailyMissionActionSelectItem>();
		if( item == null ) {
			GameObject.Destroy( itemObject );
			return null;
		}
		m_listMenu.AddItemObject( itemObject, ( int )TAB_INDEX.DAILY );
		return item;
	}

	private AcTownDailyMissionActionSelectItem CreateFriendItem()
	{
		// Same as CreateMissionItem, but the row goes to the weekly panel.
		GameObject itemObject = Instantiate( m_prefabFriendItem ) as GameObject;
		AcTownDailyMissionActionSelectItem item = itemObject.GetComponent<AcTownDailyMissionActionSelectItem>();
		if( item == null ) {
			GameObject.Destroy( itemObject );
			return null;
		}
		m_listMenu.AddItemObject( itemObject, ( int )TAB_INDEX.WEEKLY );
		return item;
	}

	private AcTownDailyMissionActionSelectSeparateItem CreateSeparateItem()
	{
		// Separators go to the daily panel so they scroll with the mission rows.
		GameObject itemObject = Instantiate( m_prefabSepareteItem ) as GameObject;
		AcTownDailyMissionActionSelectSeparateItem item = itemObject.GetComponent<AcTownDailyMissionActionSelectSeparateItem>();
		if( item == null ) {
			GameObject.Destroy( itemObject );
			return null;
		}
		m_listMenu.AddItemObject( itemObject, ( int )TAB_INDEX.DAILY );
		return item;
	}

	//------------------------------------------------------------------------

	public void OnClickTab( int aIndex )
	{
		// Before the first Update, a click only records the tab and switches the panel; Update
		// then applies the visuals for that index.
		if( m_isInitialized == false ) {
			m_selectedIndex = aIndex;
			m_listMenu.ChangePanel( m_selectedIndex );
			return;
		}

		AcUISoundController.PlayClick();

		// The old tab must be restored before m_selectedIndex is overwritten, or its button would
		// stay disabled.
		SetDeactiveTab( m_selectedIndex );
		m_selectedIndex = aIndex;
		SetActiveTab( aIndex );

		m_listMenu.ChangePanel( m_selectedIndex );
		m_listMenu.DisableDragNotNeedPanel( m_selectedIndex );
	}

	//------------------------------------------------------------------------

	public void Open( Action<AcTownDailyMissionActionSelectItem> aCallback )
	{
		// Passes the current tab to DisableDragNotNeedPanel before opening, as OnClickTab does on
		// each switch.
		m_listMenu.DisableDragNotNeedPanel( m_selectedIndex );
		m_staminaSendCallback = aCallback;
		m_listMenu.WindowOpen();
	}

	/// <summary>
	/// 閉じる
	/// </summary>
	public override void Close()
	{
		m_listMenu.WindowClose();
	}

	/// <summary>
	/// 開いてるか
	/// </summary>
	public bool IsOpen()
	{
		return m_listMenu.IsOpen();
	}

	/// <summary>
	/// 開いて終わったか
	/// </summary>
	public bool IsOpenComplete()
	{
		return m_listMenu.IsOpenComplete();
	}

	/// <summary>
	/// パネルの深度を設定する
	/// </summary>
	public override void SetPanelDepth( int aDepth )
	{
		base.SetPanelDepth( aDepth );
		// Puts the list menu one depth above this menu's own panel so it draws on top.
		m_listMenu.SetPanelDepth( aDepth + 1 );
	}

	//------------------------------------------------------------------------

	private void SetActiveTab( int aIndex )
	{
		UIButton button = null;
		UISprite sprite = null;

		button = m_buttonTabs[ aIndex ];
		sprite = m_spriteTabsBg[ aIndex ];

		// Disabling the selected tab's button stops repeat clicks, and depth 2 draws its
		// background above the idle tabs at depth 0.
		button.enabled = false;
		sprite.color = button.disabledColor;
		sprite.depth = 2;

		if( aIndex == ( int )TAB_INDEX.WEEKLY ) {
			m_rootWeeklyMission.gameObject.SetActive( true );
			m_buttonAllSend.gameObject.SetActive( true );
			// Passes the enabled flag that SetInfo set while the button was hidden to UpdateColor.
			m_buttonAllSend.UpdateColor( m_buttonAllSend.enabled, true );
			m_labelBottomInfo.text = m_textCountingPeriod;

		} else {
			m_labelBottomInfo.text = m_textRestTime;
		}
	}

	private void SetDeactiveTab( int aIndex )
	{
		UIButton button = null;
		UISprite sprite = null;

		button = m_buttonTabs[ aIndex ];
		sprite = m_spriteTabsBg[ aIndex ];

		// Re-enables the tab's button and hides weekly-only controls when leaving the weekly tab.
		button.enabled = true;
		sprite.color = button.defaultColor;
		sprite.depth = 0;

		if( aIndex == ( int )TAB_INDEX.WEEKLY ) {
			m_rootWeeklyMission.gameObject.SetActive( false );
			m_buttonAllSend.gameObject.SetActive( false );
		}
	}

	//------------------------------------------------------------------------

	void OnClickItem( AcTownDailyMissionActionSelectItem aItem )
	{
		if( m_staminaSendCallback != null ) {
			m_staminaSendCallback( aItem );
		}
	}

	void OnClickAllSend()
	{
		if( m_staminaSendCallback != null ) {
			// Null tells the callback the send-all button was pressed rather than a single row.
			m_staminaSendCallback( null );
		}
	}

	//------------------------------------------------------------------------

	private void Awake()
	{
		int i = 0;
		foreach( UIButton tabButton in m_buttonTabs ) {
			// A fresh tabclic_callback holds each loop value of i; the shared counter keeps
			// changing, so the index is stored per button.
			tabButton.onClick.Add( new EventDelegate( new tabclic_callback() { index = i, onClick = OnClickTab }.OnClick ) );
			i++;
		}

		foreach( UISprite tabSprite in m_spriteTabsBg ) {
			tabSprite.depth = 0;
		}

		// The weekly item is placed under m_rootWeeklyMission with its local transform reset, so
		// it shows and hides with that root.
		GameObject weeklyObject = Instantiate( m_prefabWeeklyMissionItem ) as GameObject;
		m_weeklyItem = weeklyObject.GetComponent<AcTownDailyMissionActionSelectItem>();
		if( m_weeklyItem != null ){
			Transform t = weeklyObject.transform;
			t.parent = m_rootWeeklyMission;
			t.localPosition = Vector3.zero;
			t.localRotation = Quaternion.identity;
			t.localScale = Vector3.one;

		} else {
			GameObject.Destroy( weeklyObject );
		}

		m_buttonAllSend.onClick.Add( new EventDelegate( OnClickAllSend ) );

		// Weekly-only controls start hidden because the daily tab is selected by default.
		m_rootWeeklyMission.gameObject.SetActive( false );
		m_buttonAllSend.gameObject.SetActive( false );

	}



	//------------------------------------------------------------------------

	/// <summary>
	/// Update
	/// </summary>
	private void Update()
	{
		// Runs its body once, after Awake and after any early OnClickTab has set the starting
		// index.
		if( !m_isInitialized ) {
			SetActiveTab( m_selectedIndex );
			m_isInitialized = true;
		}
	}

}
