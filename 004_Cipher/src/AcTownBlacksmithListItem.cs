/*
 * Renders one blacksmith list row in one of two modes: a craftable recipe with its material icons,
 * or a requested item with owned and needed counts. SetItem and SetAskItem fill in the
 * mode-specific parts and then both call SetInfo, which writes the shared name, stats, icon,
 * favorite mark and skill badge and stores the record, skill and level that the public getters
 * return. In SetItem, the lock check and material counts decide the colors and CanCreate, and
 * UpdateCreateState simply re-runs SetItem with the stored recipe. The exec and change buttons
 * pass this row back through the stored callbacks.
 */
using UnityEngine;
using Protocol;
using System;
using System.Collections.Generic;

/// <summary>
/// 鍛冶屋コンテンツ一覧の情報クラス
/// </summary>
public class AcTownBlacksmithListItem : AcListItemBase
{
	/// <summary>アイテムの名前</summary>
	[SerializeField]
	private UILabel m_labelName;
	
	/// <summary>アイテムのステータス</summary>
	[SerializeField]
	private UILabel m_labelParam;

	/// <summary>リストのボタンのラベル</summary>
	[SerializeField]
	private UILabel m_labelAction;

	/// <summary>アイテムのアイコン</summary>
	[SerializeField]
	private UISprite m_spriteIcon;

	/// <summary>お気に入り</summary>
	[SerializeField]
	private UISprite m_spriteFavorite;
	
	/// <summary>スキルのテクスチャ</summary>
	[SerializeField]
	private UISprite[] m_spriteSkill;
	
	/// <summary>スキルの背景</summary>
	[SerializeField]
	private UISprite m_spriteSkillBg;

	/// <summary>ボタン</summary>
	[SerializeField]
	private UIButton m_buttonExec;
	
	/// <summary>ボタンの背景</summary>
	[SerializeField]
	private UISprite m_spriteButtonExecBg;
	
	/// <summary>ロックマーク</summary>
	[SerializeField]
	private UISprite m_spriteDisable;
	
	/// <summary>要求と所持の個数UI</summary>
	[SerializeField]
	private GameObject m_goItemCount;
	
	/// <summary>所持個数</summary>
	[SerializeField]
	private UILabel m_labelKeepCount;
	
	/// <summary>要求個数</summary>
	[SerializeField]
	private UILabel m_labelNeedCount;

	/// <summary>ジェム獲得UI</summary>
	[SerializeField]
	private UISprite m_spriteGem;

	/// <summary>ジェム獲得ラベル</summary>
	[SerializeField]
	private UILabel m_labelGem;

	/// <summary>素材欄</summary>
	[SerializeField]
	private GameObject m_goResourceIconRoot;
	
	/// <summary>素材</summary>
	[SerializeField]
	private UISprite[] m_spriteResourceIcons;

	/// <summary>素材背景</summary>
	[SerializeField]
	private UISprite[] m_spriteResourceIconBgs;

	/// <summary>変更ボタン</summary>
	[SerializeField]
	private UIButton m_buttonChange;

	/// <summary>所有アイテム情報</summary>
	private AcItemOwn m_itemOwn = null;

	/// <summary>アイテムの基本情報</summary>
	private AcMasterDataItemRecord m_itemRecord = null;

	/// <summary>アイテムのレベル</summary>
	private int m_itemLevel;

	/// <summary>鍛冶作成情報</summary>
	private AcMasterDataBlackSmithEquipRecord m_bsRecord = null;

	/// <summary>スキル</summary>
	private uint m_skill = 0;

	/// <summary>可/不可の表示色</summary>
	private Color m_enableColor = Color.white;

	/// <summary>可/不可の表示色</summary>
	private Color m_disableColor = new Color(1.0f, 0.0666666666f, 0.2f);

	/// <summary>クリック時のコールバック</summary>
	private Action<AcTownBlacksmithListItem> m_cbClick;
	
	/// <summary>チェンジ時のコールバック</summary>
	private Action<AcTownBlacksmithListItem> m_cbChange;

	/// <summary>
	/// Once set by SetItemForTutorial, it stays true for every later SetItem on this row, including
	/// UpdateCreateState, so level locks and material shortages are ignored from then on.
	/// </summary>
	private bool m_isTutorialMode = false;

	/// <summary>
	/// SetItem resets this to true and clears it when a shown material is locked or short, so it
	/// only reflects the most recent SetItem.
	/// </summary>
	private bool m_canCreate;

	/// <summary>アイテム情報を取得します</summary>
	public AcItemOwn ItemOwn { get{ return m_itemOwn; } }

	/// <summary>鍛冶作成情報を取得します</summary>
	public AcMasterDataBlackSmithEquipRecord BlacksmithRecord { get{ return m_bsRecord; } }

	/// <summary>鍛冶アイテム情報を取得します</summary>
	public AcMasterDataItemRecord ItemRecord { get{ return m_itemRecord; } }

	/// <summary>アイテムのレベルを取得します</summary>
	public int Level { get{ return m_itemLevel; } }

	/// <summary>スキルのidを取得します</summary>
	public uint Skill { get{ return m_skill; } }

	/// <summary>鍛冶可能か取得します(現状素材が足りているかって意味で)</summary>
	public bool CanCreate { get{ return m_canCreate; } }

	/// <summary>お気に入り取得・設定</summary>
	public bool IsFavorite
	{
		// The favorite flag is not stored in a field; the active state of the favorite sprite is
		// the flag, and the refresh methods read it back from there.
		get{ return m_spriteFavorite.gameObject.activeSelf; }
		set{ m_spriteFavorite.gameObject.SetActive( value ); }
	}

	/// <summary>鍛冶候補リスト用の値を設定する</summary>
	/// <param name="aBlacksmithRecord">鍛冶の基本情報</param>
	/// <param name="aItemCount">所持素材の個数</param>
	/// <param name="aBsLevel">作業場のレベル</param>
	/// <param name="aIsFavorite">お気に入りフラグ</param>
	/// <param name="aCallback">決定コールバック</param>
	public void SetItem ( AcMasterDataBlackSmithEquipRecord aBlacksmithRecord, Dictionary<uint, AcTownFacilityMenuBlacksmith.ItemCount> aItemCount, int aBsLevel, bool aIsFavorite, Action<AcTownBlacksmithListItem> aCallback )
	{
		m_itemOwn = null;
		m_bsRecord = aBlacksmithRecord;
		// The crafted item's master record supplies the name, icon and skill; it is dereferenced
		// later without a null check.
		AcMasterDataItemRecord recordItem = AcMasterDataItem.GetRecord( (uint)aBlacksmithRecord.ItemId );
		m_cbClick = aCallback;
		m_canCreate = true;

		// A recipe is locked when the workshop level is below the recipe's required level, for
		// example workshop 2 against required 3; tutorial mode never locks.
		bool isLock = ( m_isTutorialMode == false && aBsLevel < aBlacksmithRecord.BlackSmithLevel );
		Color colorBg = Color.gray;
		Color colorEnable = Color.white;
		Color colorDisable = Color.black;
		// The five material id and count slots are packed into parallel arrays so slot i of each
		// lines up with icon i.
		int[] materialId = new int[]
			{
				aBlacksmithRecord.MaterialItemId01,
				aBlacksmithRecord.MaterialItemId02,
				aBlacksmithRecord.MaterialItemId03,
				aBlacksmithRecord.MaterialItemId04,
				aBlacksmithRecord.MaterialItemId05,
			};
		int[] materialCount = new int[]
			{
				aBlacksmithRecord.MaterialItemCount01,
				aBlacksmithRecord.MaterialItemCount02,
				aBlacksmithRecord.MaterialItemCount03,
				aBlacksmithRecord.MaterialItemCount04,
				aBlacksmithRecord.MaterialItemCount05,
			};

		//必要アイテム
		int l = Mathf.Min( materialId.Length, m_spriteResourceIcons.Length );
		// Only as many slots as there are icon sprites are processed, and the background array is
		// indexed the same way, so it needs at least that many entries.
		for( int i=0; i<l; ++i )
		{
			// An id of 0 marks an empty slot, and an id with no master record is treated the same
			// way; both hide the icon and its background.
			uint iItemId = (uint)materialId[i];
			UISprite spriteIcon = m_spriteResourceIcons[i];
			UISprite spriteIconBg = m_spriteResourceIconBgs[i];

			//存在なしのアイテム
			if( iItemId == 0 )
			{
				spriteIcon.gameObject.SetActive( false );
				spriteIconBg.gameObject.SetActive( false );
				continue;
			}
			
			//アイテム情報
			AcMasterDataItemRecord recordMaterial = AcMasterDataItem.GetRecord( iItemId );
			if( recordMaterial == null )
			{
				spriteIcon.gameObject.SetActive( false );
				spriteIconBg.gameObject.SetActive( false );
				continue;
			}
			
			spriteIcon.gameObject.SetActive( true );
			spriteIconBg.gameObject.SetActive( true );
			spriteIcon.spriteName = "ui_" + recordMaterial.PrefabName;
			
			//色
			if( isLock )
			{
				//黒にする
				spriteIcon.color = colorDisable;
				spriteIconBg.color = colorBg;
				// In a locked recipe, every material that is shown is drawn black on gray and
				// counts as not creatable.
				m_canCreate = false;
			}
			else
			if( m_isTutorialMode == false )
			{
				AcTownFacilityMenuBlacksmith.ItemCount itemCount;
				if( aItemCount.TryGetValue( iItemId, out itemCount ) )
				{
					// A material is short when the owned total is below the required count, for
					// example 3 owned against 5 needed, and that slot is grayed. The continue
					// skips the white color assignment below.
					if( itemCount.total_count < materialCount[i] )
					{
						spriteIcon.color = colorBg;
						spriteIconBg.color = colorBg;
						m_canCreate = false;
						continue;
					}
				}
				else
				{
					// If a material is missing from the owned-count dictionary, it is treated as
					// zero owned.
					spriteIcon.color = colorBg;
					spriteIconBg.color = colorBg;
					m_canCreate = false;
					continue;
				}

				spriteIcon.color = colorEnable;
				spriteIconBg.color = colorEnable;
			}
			else
			{
				// In tutorial mode, every shown material is drawn white whatever the player owns.
				spriteIcon.color = colorEnable;
				spriteIconBg.color = colorEnable;
			}
		}

		//ロック時のスキルは隠すよ
		uint skillId = ( isLock == false ) ? recordItem.SkillId : 0;

		//情報の設定
		SetInfo( recordItem, skillId, 1, aIsFavorite );
		// The lock mark is only used by ask rows and is always hidden for recipe rows.
		m_spriteDisable.enabled = false;

		//ロック
		if( isLock == true )
		{
			// This has to run after SetInfo has written the real name, because it replaces each
			// character with '?': a five-character name becomes "?????".
			int len = m_labelName.text.Length;
			m_labelName.text = new string( '?', len );
			m_spriteIcon.color = colorDisable;
			m_labelParam.enabled = false;
			m_buttonExec.enabled = false;
			// A locked row disables the exec button and tints its background and label with the
			// button's disabled color. The early return keeps the unlocked colors below from
			// overwriting this.
			m_spriteButtonExecBg.color = m_buttonExec.disabledColor;
			m_labelAction.color = m_buttonExec.disabledColor;
			return;
		}

		// These lines restore everything the locked branch changed, which matters because the same
		// row can be refreshed from locked to unlocked.
		m_spriteIcon.color = colorEnable;
		m_labelParam.enabled = true;
		m_buttonExec.enabled = true;
		m_spriteButtonExecBg.color = colorEnable;
		m_labelAction.color = colorEnable;
	}

	/// <summary>チュートリアル用データの設定</summary>
	/// <param name="aBlacksmithRecord">鍛冶の基本情報</param>
	/// <param name="aItemCount">鍛冶に必要な素材配列</param>
	/// <param name="aBsLevel">作業場のレベル</param>
	/// <param name="aIsFavorite">お気に入りフラグ</param>
	/// <param name="aCallback">実行ボタンクリック時コールバック</param>
	public void SetItemForTutorial ( AcMasterDataBlackSmithEquipRecord aBlacksmithRecord, Dictionary<uint, AcTownFacilityMenuBlacksmith.ItemCount> aItemCount, int aBsLevel, bool aIsFavorite, Action<AcTownBlacksmithListItem> aCallback )
	{
		m_isTutorialMode = true;
		SetItem( aBlacksmithRecord, aItemCount, aBsLevel, aIsFavorite, aCallback );
	}

	/// <summary>鍛冶可/不可の更新</summary>
	/// <param name="aItemCount">鍛冶に必要な素材配列</param>
	/// <param name="aBsLevel">作業場のレベル</param>
	/// <returns>鍛冶の可/不可情報</returns>
	public bool UpdateCreateState ( Dictionary<uint, AcTownFacilityMenuBlacksmith.ItemCount> aItemCount, int aBsLevel )
	{
		if( m_bsRecord == null )
		{
			return false;
		}
		// The current favorite state and the stored callback are passed back in, so a refresh only
		// re-evaluates the lock and the materials.
		SetItem( m_bsRecord, aItemCount, aBsLevel, m_spriteFavorite.gameObject.activeSelf, m_cbClick );
		return CanCreate;
	}

	/// <summary>作業依頼リスト用の値を設定する</summary>
	/// <param name="aItemRecord">アイテム情報</param>
	/// <param name="aLevel">アイテムのレベル</param>
	/// <param name="aKeepCount">所持個数</param>
	/// <param name="aNeedCount">要求個数</param>
	/// <param name="aIsFavorite">お気に入りフラグ</param>
	/// <param name="aIsSweep">スキップチケットか</param>
	/// <param name="aJumpCallback">実行ボタンクリック時コールバック</param>
	/// <param name="aChangeCallback">変更ボタンクリック時コールバック</param>
	public void SetAskItem ( AcMasterDataItemRecord aItemRecord, int aLevel, int aKeepCount, int aNeedCount, bool aIsFavorite, bool aIsSweep, Action<AcTownBlacksmithListItem> aJumpCallback, Action<AcTownBlacksmithListItem> aChangeCallback )
	{
		// Clearing the recipe record makes UpdateCreateState return false for ask rows.
		m_itemOwn = null;
		m_bsRecord = null;

		//鍛冶候補から自動生成
		bool isDifficiency = ( aKeepCount < aNeedCount );
		m_spriteDisable.enabled = isDifficiency;
		m_labelKeepCount.text = aKeepCount.ToString();;
		m_labelNeedCount.text = aNeedCount.ToString();;
		m_labelKeepCount.color = ( isDifficiency == false ) ? m_enableColor : m_disableColor;
		
		//ジェム
		bool isGemUiView = ( isDifficiency == true && aItemRecord.Rarity != 0 );
		m_spriteGem.enabled = isGemUiView;
		m_labelGem.enabled = isGemUiView;
		m_labelGem.text = AcGameUtility.ConvertText( "TX_MP_MN_211900" ).Replace( "#gem", ((aNeedCount-aKeepCount)*aItemRecord.Rarity).ToString() );

		//スキル非表示
		uint skillId = ( aIsSweep == false ) ? aItemRecord.SkillId : 0;

		SetInfo( aItemRecord, skillId, aLevel, aIsFavorite );

		m_cbClick = aJumpCallback;
		m_cbChange = aChangeCallback;
		// Each button is shown only when its callback is given, so one row layout serves rows with
		// or without jump and change actions.
		m_buttonExec.gameObject.SetActive( !( aJumpCallback == null ) );
		m_buttonChange.gameObject.SetActive( !( aChangeCallback == null ) );

		//スキップチケットは見せない
		if( aIsSweep == true )
		{
			// For skip tickets, the name is masked with '?' after SetInfo, the icon is drawn black
			// and the stats are hidden.
			int len = m_labelName.text.Length;
			m_labelName.text = new string( '?', len );
			m_spriteIcon.color = Color.black;
			m_labelParam.enabled = false;
		}
	}
	
	/// <summary>作業依頼リストのレベルを指定に変更する(変更ボタン用)</summary>
	/// <param name="aLevel">锻造レベル</param>
	public void ChangeAskItemLevel ( int aLevel )
	{
		// This reuses the stored record and the favorite sprite's current state, so it needs a
		// prior SetItem or SetAskItem to have set m_itemRecord. The skill comes from the record
		// itself rather than from the id stored earlier.
		SetInfo( m_itemRecord, m_itemRecord.SkillId, aLevel, m_spriteFavorite.gameObject.activeSelf );
	}
	
	/// <summary>Awake</summary>
	private void Awake()
	{
	}
	
	/// <summary>Start</summary>
	private void Start()
	{
	}
	
	/// <summary>Update</summary>
	private void Update()
	{
		
	}

	/// <summary>情報の設定</summary>
	/// <param name="record">アイテムのデータ</param>
	/// <param name="aSkill">スキルのid</param>
	/// <param name="aLevel">アイテムのレベル</param>
	/// <param name="aIsFavorite">お気に入り</param>
	private void SetInfo ( AcMasterDataItemRecord record, uint aSkill, int aLevel, bool aIsFavorite )
	{
		// The level is stored before anything else, and name and stats text both depend on it, so
		// the Level getter matches what is displayed.
		m_itemLevel = aLevel;
		m_labelName.text = AcGameUtility.GetItemName( record, aLevel );
		m_labelParam.text = AcGameUtility.ConvertItemParamToString( record, aLevel );
		m_spriteIcon.spriteName = "ui_" + record.PrefabName;
		m_spriteFavorite.gameObject.SetActive( aIsFavorite );

		m_itemRecord = record;
		m_skill = aSkill;

		// When a skill record exists, only the first skill sprite is used, and its background is
		// tinted by the block color for the skill's target color number.
		AcMasterDataSkillRecord recordSkill = (aSkill != 0)? AcMasterDataSkill.GetRecord( aSkill ) : null;
		if( recordSkill != null )
		{
			m_spriteSkill[ 0 ].enabled = true;
			m_spriteSkill[ 0 ].spriteName = recordSkill.IconName;
			m_spriteSkillBg.enabled = true;
			m_spriteSkillBg.color = Singleton<AcBlockColorDefineGui>.Instance.GetBlockColor( (int)recordSkill.TargetColorNo );
		}
		else
		{
			// With no skill, the badge falls back to a generic weapon or shield icon by equipment
			// type, or is hidden for other types.
			m_spriteSkillBg.enabled = false;
			if( record.Type == (uint)HeroEquipType.EQUIP_COMMON_WEAPON )
			{

				m_spriteSkill[ 0 ].enabled = true;
				m_spriteSkill[ 0 ].spriteName = "ui_dg_sk_weapon00";
			}
			else if( record.Type == (uint)HeroEquipType.EQUIP_COMMON_SHEILD )
			{
				m_spriteSkill[ 0 ].enabled = true;
				m_spriteSkill[ 0 ].spriteName = "ui_dg_sk_shield00";
			}
			else
			{
				m_spriteSkill[ 0 ].enabled = false;
			}
		}
	}

	/// <summary>実行ボタンを押した時</summary>
	public void OnExecButtonClick()
	{
		// The click sound plays even when no callback is registered.
		if( m_cbClick != null ) m_cbClick( this );
		AcUISoundController.PlayClick();
	}
	
	/// <summary>変更ボタンを押した時</summary>
	public void OnChangeButtonClick()
	{
		if( m_cbChange != null ) m_cbChange( this );
		AcUISoundController.PlayClick();
	}
}
