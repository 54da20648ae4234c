/*
 * Shows the gold cost of each pre-stage boost option and records which options the player has
 * picked, so other code can read the choice through the public properties. Awake caches the button
 * parts of each floor toggle, and SetInfo then locks every floor toggle and resets the choices
 * when the stage changes. Initialize runs once, from whichever of SetInfo or Start comes first. It
 * reads prices from master data, colors each price against the player's total gold, and hooks the
 * level, donut and auto-play toggles to small handler objects. Those handlers write the selection
 * fields back into this panel and show matching help text.
 */
using UnityEngine;
using System.Collections;

/// <summary>
/// ブースト関係
/// </summary>
public class AcStageInfoSupportPanel : MonoBehaviour
{
	[SerializeField]
	UIToggle[] m_toggleFloorList = null;	// トグルフロアリスト
	[SerializeField]
	UISprite[] m_spriteFloorList = null;	// スプライトフロアリスト
	[SerializeField]
	UILabel[] m_labelFloorPriceList = null;	// ラベルフロア金額リスト
	[SerializeField]
	UIToggle[] m_toggleLevelList = null;	// トグルレベルリスト
	[SerializeField]
	UILabel[] m_labelLevelPriceList = null;	// ラベルレベル金額リスト
	[SerializeField]
	UIToggle m_toggleStomack = null;	// トグルお腹
	[SerializeField]
	UILabel m_labelStomackPrice = null;	// ラベルお腹金額
	[SerializeField]
	UIToggle m_toggleAutoPlay = null;	// トグル自動プレイ
	[SerializeField]
	UILabel m_labelAutoPlayPrice = null;	// ラベル自動プレイ
	[SerializeField]
	UILabel m_labelInfo = null;				// 説明文

	// スキップレベル
	uint[]		m_skipLevelList = new uint[]{ 1, 5, 10 };
	// スキップフロア
	uint[]		m_skipFloorList = new uint[]{ 1, 5, 10, 15, 20 };
	// スキップレベルプロトコルリスト
	Protocol.StartLevelType[] m_skipLevelProtocolList = new Protocol.StartLevelType[]{
		Protocol.StartLevelType.START_LEVEL_TYPE_1ST,
		Protocol.StartLevelType.START_LEVEL_TYPE_2ND,
		Protocol.StartLevelType.START_LEVEL_TYPE_3RD,
	};
	// スキップフロアプロトコルリスト
	Protocol.StartFloorType[] m_skipFloorProtocolList = new Protocol.StartFloorType[]{
		Protocol.StartFloorType.START_FLOOR_TYPE_1ST,
		Protocol.StartFloorType.START_FLOOR_TYPE_2ND,
		Protocol.StartFloorType.START_FLOOR_TYPE_3RD,
		Protocol.StartFloorType.START_FLOOR_TYPE_4TH,
		Protocol.StartFloorType.START_FLOOR_TYPE_5TH,
	};
	// スキップフロア解放スプライト名前リスト
	string[]	m_skipFloorSpriteName = new string[] {
		"ui_mp_5f_00",
		"ui_mp_10f_00",
		"ui_mp_15f_00",
		"ui_mp_20f_00",
	};
	// スキップフロアロックスプライト名前リスト
	string[]	m_skipFloorSpriteLockName = new string[] {
		"ui_mp_5f_01",
		"ui_mp_10f_01",
		"ui_mp_15f_01",
		"ui_mp_20f_01",
	};
	// スキップフロア金額値名前リスト
	string[]	m_skipFloorPriceValueName = new string[] {
		"SKIP_FLOOR_GOLD_1",
		"SKIP_FLOOR_GOLD_2",
		"SKIP_FLOOR_GOLD_3",
		"SKIP_FLOOR_GOLD_4",
	};
	// スキップレベル金額値名前リスト
	string[]	m_skipLevelPriceValueName = new string[] {
		"SKIP_LEVEL_GOLD_1",
		"SKIP_LEVEL_GOLD_2",
	};
	// ドーナッツ名前リスト
	string		m_stomackPriceValueName = "ADD_DONUTS_50";
	// 自動プレイ名前リスト
	string		m_autoPlayPriceValueName = "AUTO_PLAY";

	// スキップ選択説明分
	string[]	m_skipFloorInfoText = new string[] {
		"TX_SP_MENU10_10",
		"TX_SP_MENU10_20",
		"TX_SP_MENU10_30",
		"TX_SP_MENU10_40",
	};
	// スキップレベル説明分
	string[]	m_skipLevelInfoText = new string[] {
		"TX_SP_MENU20_10",
		"TX_SP_MENU20_20",
	};
	// ドーナッツ説明分
	string		m_stomackInfoText = "TX_SP_MENU30_10";
	// 自動プレイ説明分
	string		m_autoPlayInfoText = "TX_SP_MENU40_10";

	// 選択可能カラー
	Color m_canselectColor	= new Color( 1.0f, 0.93333334f, 0.4f );
	// 選択不可カラー
	Color m_cantselectColor	= Color.red;

	public int SelectedSkipFloorIndex
	{
		get{ return m_selectedSkipFloorIndex; }
	}

	public int SelectedSkipLevelIndex
	{
		get{ return m_selectedSkipLevelIndex; }
	}

	/// <summary>
	/// Index 0 reads the first entry, 1, which is the value when no floor skip is chosen.
	/// </summary>
	public uint SelectedSkipFloor
	{	get{ return m_skipFloorList[m_selectedSkipFloorIndex]; } }

	/// <summary>
	/// With index 0 this is level 1; after level toggle 1 is chosen it is 5.
	/// </summary>
	public uint SelectedSkipLevel
	{	get{ return m_skipLevelList[m_selectedSkipLevelIndex]; } }

	public Protocol.StartFloorType SelectedSkipFloorType
	{	get{ return m_skipFloorProtocolList[m_selectedSkipFloorIndex]; } }

	public Protocol.StartLevelType SelectedSkipLevelType
	{	get{ return m_skipLevelProtocolList[m_selectedSkipLevelIndex]; } }
	

	public bool IsSelectedStomack
	{	get{ return m_isSelectedStomack; } }

	public bool IsSelectedAutoPlay
	{	get{ return m_isSelectedAutoPlay; } }

	/// <summary>
	/// Set by the first Initialize call so later calls return at once and do not add the toggle
	/// handlers a second time.
	/// </summary>
	bool		m_isInitialized = false;		// 初期化済み
	uint		m_stageId = 0;					// ステージID
	int			m_selectedSkipFloorIndex = 0;	// フロア選択番号
	int			m_selectedSkipLevelIndex = 0;	// レベル選択番号
	bool		m_isSelectedStomack = false;	// お腹選択
	bool		m_isSelectedAutoPlay = false;	// 自動プレイ選択

	/// <summary>
	/// Filled in Awake from the same game objects as m_toggleFloorList and kept parallel to it by
	/// index.
	/// </summary>
	UIButton[] m_buttonFloorList = null;
	UIButtonScale[] m_scaleFloorList = null;

	// フロア金額リスト
	int[]		m_skipFloorPriceValue = null;
	/// <summary>
	/// Parallel to m_labelLevelPriceList, indexed from 0, so level toggle N reads entry N-1.
	/// </summary>
	int[]		m_skipLevelPriceValue = null;
	int			m_stomackPriceValue = 0;
	int			m_autoPlayPriceValue = 0;
	
	/// <summary>
	/// 情報更新
	/// </summary>
	public void SetInfo( uint aStageId )
	{
		int ii;

		// フロアスキップ無効
		ii = 0;
		// Every floor toggle starts locked: lock sprite, white tint, and button and scale
		// disabled. This needs Awake to have run first, and needs the sprite list and lock-name
		// list to be at least as long as the toggle list.
		foreach( UIToggle toggle in m_toggleFloorList ){
			toggle.enabled = false;
			UISprite sprite = m_spriteFloorList[ii];
			sprite.spriteName = m_skipFloorSpriteLockName[ii];
			sprite.color = Color.white;
			m_buttonFloorList[ii].enabled = false;
			m_scaleFloorList[ii].enabled = false;
			ii++;
		}

		// Does nothing after the first call, so prices and colors set on first use are not
		// recomputed here.
		Initialize();

		// A new stage clears every toggle and choice, while reopening the same stage keeps the
		// earlier picks. The fields are cleared after the toggles, so anything written while the
		// toggle values change is overwritten.
		if( m_stageId != aStageId ){
			foreach( UIToggle toggle in m_toggleFloorList ){
				toggle.value = false;
			}
			foreach( UIToggle toggle in m_toggleLevelList ){
				toggle.value = false;
			}
			m_toggleStomack.value = false;
			m_toggleAutoPlay.value = false;
			m_selectedSkipFloorIndex = 0;
			m_selectedSkipLevelIndex = 0;
			m_isSelectedStomack = false;
			m_isSelectedAutoPlay = false;
		}
		m_stageId = aStageId;
	}

	#region Routine
	IEnumerator StateUnlockFloorToggle()
	{
		Protocol.StarData score = AcMapDataProxy.GetStageScore(m_stageId);
		while( score == null ){
			yield return null;
			score = AcMapDataProxy.GetStageScore(m_stageId);
		}
		uint best_floor = (uint)AcGameUtility.GetClearedFloor(score);

		int skip_num = m_toggleFloorList.Length;
		int ii = 0;
		for( ; ii < skip_num; ++ii ){
			if( best_floor >= m_skipFloorList[ii+1] ){
				UIToggle toggle = m_toggleFloorList[ii];
				UISprite sprite = m_spriteFloorList[ii];
				UIButton button = m_buttonFloorList[ii];
				UIButtonScale scale = m_scaleFloorList[ii];
				toggle.enabled = true;
				sprite.spriteName = m_skipFloorSpriteName[ii];
				sprite.color = Color.gray;
				button.enabled = true;
				scale.enabled = true;
			}
		}
	}
	#endregion

	#region MonoBehaviour methods
	void Awake()
	{
		int ii;

		// Every floor toggle's game object is expected to carry a UIButton and a UIButtonScale,
		// which SetInfo switches off one by one.
		int max = m_toggleFloorList.Length;
		m_buttonFloorList = new UIButton[max];
		m_scaleFloorList = new UIButtonScale[max];
		for( ii = 0; ii < max; ++ii ){
			m_buttonFloorList[ii] = m_toggleFloorList[ii].gameObject.GetComponent<UIButton>();
			m_scaleFloorList[ii] = m_toggleFloorList[ii].gameObject.GetComponent<UIButtonScale>();
		}
	}
	/// <summary>
	/// 初期化
	/// </summary>
	IEnumerator Start()
	{
		// Waits one frame before initializing. If SetInfo already ran in that time, the guard in
		// Initialize makes this a no-op.
		yield return null;

		Initialize();
	}
	#endregion

	#region Methods
	/// <summary>
	/// フロア変更判定トグル
	/// </summary>
	class toggle_floor
	{
		public int index;
		public AcStageInfoSupportPanel parent;
		public toggle_floor( int _index, AcStageInfoSupportPanel _parent )
		{
			index = _index;
			parent = _parent;
		}
		public void toggle()
		{
			parent.m_selectedSkipFloorIndex = ( parent.m_selectedSkipFloorIndex == index ) ? 0 : index;
			parent.m_labelInfo.text = AcGameUtility.ConvertText( parent.m_skipFloorInfoText[index-1] );
		}
	}
	/// <summary>
	/// レベル変更判定トグル
	/// </summary>
	class toggle_level
	{
		public int index;
		public AcStageInfoSupportPanel parent;
		public toggle_level( int _index, AcStageInfoSupportPanel _parent )
		{
			index = _index;
			parent = _parent;
		}
		/// <summary>
		/// Tapping the toggle that is already selected sets the index back to 0 (no skip).
		/// Otherwise it selects this toggle, e.g. selected 2 and toggle 2 fires gives 0. The help
		/// text for index N sits at entry N-1.
		/// </summary>
		public void toggle()
		{
			parent.m_selectedSkipLevelIndex = ( parent.m_selectedSkipLevelIndex == index ) ? 0 : index;
			parent.m_labelInfo.text = AcGameUtility.ConvertText( parent.m_skipLevelInfoText[index-1] );

		}
	}
	/// <summary>
	/// お腹変更判定トグル
	/// </summary>
	class toggle_stomack
	{
		public AcStageInfoSupportPanel parent;
		public toggle_stomack( AcStageInfoSupportPanel _parent )
		{
			parent = _parent;
		}
		public void toggle()
		{
			// Flips rather than reads the toggle state, so it stays correct only while each change
			// of the toggle fires exactly one call.
			parent.m_isSelectedStomack = ! parent.m_isSelectedStomack;
			parent.m_labelInfo.text = AcGameUtility.ConvertText( parent.m_stomackInfoText );
		}
	}
	/// <summary>
	/// 自動再生変更判定トグル
	/// </summary>
	class toggle_autoplay
	{
		public AcStageInfoSupportPanel parent;
		public toggle_autoplay( AcStageInfoSupportPanel _parent )
		{
			parent = _parent;
		}
		public void toggle()
		{
			// Like the donut handler, it flips the flag on each call and shows the auto-play help
			// text.
			parent.m_isSelectedAutoPlay = ! parent.m_isSelectedAutoPlay;
			parent.m_labelInfo.text = AcGameUtility.ConvertText( parent.m_autoPlayInfoText );
		}
	}

	/// <summary>
	/// 初期化
	/// </summary>
	void Initialize()
	{
		if( m_isInitialized )
			return;
		
		m_isInitialized = true;

		// フロアスキップ金額
		int ii;
		
		ii = 0;
		// The label at position ii gets the price named at position ii, so the name array must be
		// at least as long as the label list.
		m_skipFloorPriceValue = new int[m_labelFloorPriceList.Length];
		foreach( UILabel label in m_labelFloorPriceList ){
			int price = Singleton<AcMasterDataAll>.Instance.GetValue( m_skipFloorPriceValueName[ii] );
			label.text = "" + price;
			m_skipFloorPriceValue[ii] = price;
			// Each option is compared with the whole gold total on its own, not with the sum of
			// the options chosen.
			if( AcMapDataProxy.UserTotalGold < price ){
				label.color = m_cantselectColor;
			}
			else {
				label.color = m_canselectColor;
			}
			ii++;
		}
		m_selectedSkipFloorIndex = 0;

		// レベルスキップ金額
		ii = 0;
		m_skipLevelPriceValue = new int[m_labelLevelPriceList.Length];
		foreach( UILabel label in m_labelLevelPriceList ){
			int price = Singleton<AcMasterDataAll>.Instance.GetValue( m_skipLevelPriceValueName[ii] );
			label.text = "" + price;
			m_skipLevelPriceValue[ii] = price;
			if( AcMapDataProxy.UserTotalGold < price ){
				label.color = m_cantselectColor;
			}
			else {
				label.color = m_canselectColor;
			}
			ii++;
		}
		m_selectedSkipLevelIndex = 0;

		// Starts at 1 because index 0 stands for no skip. The price for toggle ii is therefore at
		// ii-1, e.g. toggle 1 uses SKIP_LEVEL_GOLD_1.
		ii = 1;
		foreach( UIToggle toggle in m_toggleLevelList ){
			// The handler is added even when the toggle is then disabled below.
			toggle.onChange.Add( new EventDelegate( new toggle_level(ii,this).toggle ) );
			// An unaffordable toggle is disabled and cannot preset the selection. An affordable
			// one that starts active becomes the initial choice, and the last such toggle wins.
			if( AcMapDataProxy.UserTotalGold < m_skipLevelPriceValue[ii-1] ){
				toggle.enabled = false;
			} else if( toggle.startsActive ){
				m_selectedSkipLevelIndex = ii;
			}
			ii++;
		}

		// ドーナッツ金額
		m_stomackPriceValue = Singleton<AcMasterDataAll>.Instance.GetValue( m_stomackPriceValueName );
		m_labelStomackPrice.text = "" + m_stomackPriceValue;
		if( AcMapDataProxy.UserTotalGold < m_stomackPriceValue ){
			m_labelStomackPrice.color = m_cantselectColor;
		}
		else {
			m_labelStomackPrice.color = m_canselectColor;
		}
		m_isSelectedStomack = false;
		m_toggleStomack.onChange.Add( new EventDelegate( new toggle_stomack(this).toggle ) );
		// Same rule as the level toggles: if gold falls short, the toggle is disabled. Otherwise
		// an initially active toggle selects donuts from the start.
		if( AcMapDataProxy.UserTotalGold < m_stomackPriceValue ){
			m_toggleStomack.enabled = false;
		} else if( m_toggleStomack.startsActive ){
			m_isSelectedStomack = true;
		}

		// 自動プレイ金額
		m_autoPlayPriceValue = Singleton<AcMasterDataAll>.Instance.GetValue( m_autoPlayPriceValueName );
		m_labelAutoPlayPrice.text = "" + m_autoPlayPriceValue;
		if( AcMapDataProxy.UserTotalGold < m_autoPlayPriceValue ){
			m_labelAutoPlayPrice.color = m_cantselectColor;
		}
		else {
			m_labelAutoPlayPrice.color = m_canselectColor;
		}
		m_isSelectedAutoPlay = false;
		m_toggleAutoPlay.onChange.Add( new EventDelegate( new toggle_autoplay(this).toggle ) );
		// If gold covers the price and the toggle starts active, auto-play is preselected.
		if( AcMapDataProxy.UserTotalGold < m_autoPlayPriceValue ){
			m_toggleAutoPlay.enabled = false;
		} else if( m_toggleAutoPlay.startsActive ){
			m_isSelectedAutoPlay = true;
		}
	}
	#endregion
}
