//----------------------------------------------
// ゲームで使う汎用処理まとめ
//----------------------------------------------
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

	
/// <summary>
/// ゲームで使う汎用処理まとめ
/// </summary>
public static class AcGameUtility
{
	/// <summary>
	/// Maps each map-menu entry to the town facility it opens.
	/// ConvertMapMenuIdToTownFacilityId(EMapMenu) reads it, and PreDownloadMapAsset passes every
	/// EMapMenu value through it to decide which facility prefabs to preload.
	/// </summary>
	private static Dictionary<EMapMenu,MasterDataTown.EFacilityType> m_dictMenuFacility = new Dictionary<EMapMenu, MasterDataTown.EFacilityType>()
	{
		{EMapMenu.Rebirth,		MasterDataTown.EFacilityType.Church},		// 復活の秘跡
		{EMapMenu.Blacksmith,	MasterDataTown.EFacilityType.Blacksmith},	// 鍛冶屋
		{EMapMenu.Item,			MasterDataTown.EFacilityType.GeneralShop},	// よろず屋
		{EMapMenu.Friend,		MasterDataTown.EFacilityType.Pub},			// 飲み屋
		{EMapMenu.Gacha,		MasterDataTown.EFacilityType.Gacha},		// ノレソレ労働窟
		{EMapMenu.Event,		MasterDataTown.EFacilityType.EventD},		// イベントダンジョン（実際はダミー）
	};
	
	/// <summary>
	/// Holds the same facility targets as m_dictMenuFacility, but keyed by EMasterDataId move
	/// positions. It is read only by the EMasterDataId overload of
	/// ConvertMapMenuIdToTownFacilityId.
	/// </summary>
	private static Dictionary<EMasterDataId,MasterDataTown.EFacilityType> m_dictMovePositionFacility = new Dictionary<EMasterDataId, MasterDataTown.EFacilityType>()
	{
		{EMasterDataId.DAY_WED,		MasterDataTown.EFacilityType.Church},		// 復活の秘跡
		{EMasterDataId.DAY_THURS,	MasterDataTown.EFacilityType.Blacksmith},	// 鍛冶屋
		{EMasterDataId.DAY_FRI,		MasterDataTown.EFacilityType.GeneralShop},	// よろず屋
		{EMasterDataId.DAY_SAT,		MasterDataTown.EFacilityType.Pub},			// 飲み屋
		{EMasterDataId.DAY_TUES,	MasterDataTown.EFacilityType.Gacha},		// ノレソレ労働窟
		{EMasterDataId.DAY_MON,		MasterDataTown.EFacilityType.EventD},		// イベントダンジョン（実際はダミー）
	};

//==============================================
// 専用UIやServerBegin/ServerEnd用インディケータが、
// エラー表示時に表示可能かを判定します。

	public static bool _isBeginConnectionBeginIndicator = false;

#region 言語タイプ変換用文字列

	/// <summary>
	/// Indexed directly by the numeric value of Protocol.LanguageType in GetLanguageIdString, so
	/// the entry order is the enum order. Position 1 yields "jp" and every other listed position
	/// yields "en".
	/// </summary>
	static string[] _language_string = new string[]
	{
		"en",	// Protocol.LanguageType.LANGUAGE_TYPE_ENGLISH,	// 0:English強制(en固定)
		"jp",	// Protocol.LanguageType.JP,	// 1:Japanees強制(jp固定)
		"en",	// Protocol.LanguageType.FR,	// 2:France
		"en",	// Protocol.LanguageType.IT,	// 3:Italy
		"en",	// Protocol.LanguageType.DE,	// 4:Germany
		"en",	// Protocol.LanguageType.ES,	// 5:España
		"en",	// Protocol.LanguageType.RU,	// 6:Russia
		"en",	// Protocol.LanguageType.NL,	// 7:Netherlands
		"en",	// Protocol.LanguageType.PL,	// 8:Poland
		"en",	// Protocol.LanguageType.SE,	// 9:Sweden
	};

#endregion
//==============================================
	
#region アイテム関連	


	/// <summary>
	/// 鞄の大きさをgenericdataから取得します
	/// </summary>
	public static int GetBagSizeFromBagLevel( int aLevel )
	{
		// Levels below 1 are rejected before any key is built, so level 0 and negative levels
		// return 0 items after a warning.
		if ( aLevel < 1 )
		{
			LcLogger.Warning("GetBagSizeFromBagLevel : Bag Level is invalid value");
			return 0;
		}
		
		// D2 pads the level to two digits: level 3 reads key HERO_BAG_ITEMS03 and level 12 reads
		// HERO_BAG_ITEMS12. The item count comes from the generic value table in master data.
		string bagKey = string.Format( "HERO_BAG_ITEMS{0:D2}", aLevel );
		int itemNum = Singleton<AcMasterDataAll>.Instance.GetValue(bagKey);
		
		return itemNum;
	}
	
	/// <summary>
	/// 鞄のアイコンを文字列から取得します
	/// </summary>
	public static string GetBagIconNameFromBagLevel( int aLevel )
	{
		// Unlike the size lookup, level 0 is accepted here and maps to ui_item00. Only negative
		// levels fall back to that same name.
		if( aLevel < 0 )
		{
			LcLogger.Warning("GetBagSizeFromBagLevel : Bag Level is invalid value");
			return "ui_item00";
		}
		
		// {0:00} zero-pads to two digits, so level 7 gives ui_item07 and level 15 gives ui_item15.
		return string.Format( "ui_item{0:00}", aLevel );
	}
	
	/// <summary>
	/// 各アイテムの種別（武器は除く）を返す
	/// </summary>
	public static Protocol.ItemType ConvertItemTypeC2S( uint aItemType )
	{
		// Client item type codes map to three protocol categories. Any code not listed in this
		// switch returns ITEM_TYPE_NONE.
		switch( aItemType )
		{
		case 100:
		case 200:
		case 300:
		case 400:
		case 500:
			return Protocol.ItemType.ITEM_TYPE_NORMAL;
		case 600:
			return Protocol.ItemType.ITEM_TYPE_KEY;
		case 1000:
		case 2000:
			return Protocol.ItemType.ITEM_TYPE_EQUIP;
		case 3000:
		case 3010:
		case 3020:
		case 3030:
		case 3040:
		case 3050:
		case 3060:
		case 3070:
		case 3080:
		case 3999:
			return Protocol.ItemType.ITEM_TYPE_EQUIP;
		}
		
		return Protocol.ItemType.ITEM_TYPE_NONE;
	}

	public static AcItemOwn ConvertItemInfoToItemOwn( Protocol.ItemInfo aItemInfo )
	{
		if ( aItemInfo == null )
		{
			return null;
		}
		// Builds a new client-side item from the server record. Only the id, level, unique id and
		// the five skill slots are copied.
		AcItemOwn tItem = new AcItemOwn();

		tItem.ItemId	= (uint)aItemInfo.item_id;
		tItem.Level		= aItemInfo.item_level;
		tItem.ServerUniqueItemId = aItemInfo.unique_item_id;
		// The five skill fields are passed as one array in slot order skill1 to skill5, each cast
		// from int to uint.
		tItem.RegistSkillIdList( new uint[]{ (uint)aItemInfo.skill1, (uint)aItemInfo.skill2, (uint)aItemInfo.skill3, (uint)aItemInfo.skill4, (uint)aItemInfo.skill5  } );

		return tItem;
	}
	
	public static Protocol.ItemInfo ConvertItemOwnToItemInfo( AcItemOwn aItemOwn )
	{
		if ( aItemOwn == null )
		{
			return null;
		}
		
		// The reverse conversion always reports count 1. It takes skill1 from the linked master
		// record's SkillId, copies the equipped flag, and leaves skill2 to skill5 at their
		// defaults.
		Protocol.ItemInfo tInfo = new Protocol.ItemInfo()
		{
			unique_item_id	= aItemOwn.ServerUniqueItemId,
			item_id			= (int)aItemOwn.ItemId,
			item_level		= aItemOwn.Level,
			count			= 1,
			skill1			= (int)aItemOwn.ItemRecordLink.SkillId,
			is_equip		= aItemOwn.IsEquipped,
		};

		return tInfo;

	}

	public static Protocol.ItemInfo ConvertItemRecordToItemInfo( AcMasterDataItemRecord aRecord )
	{
		if ( aRecord == null )
		{
			return null;
		}
		
		// Describes a master item with no server instance: unique id 0, level 1, count 1, with no
		// skills and no equip flag set.
		Protocol.ItemInfo tInfo = new Protocol.ItemInfo()
		{
			unique_item_id	= 0,
			item_id			= (int)aRecord.Id,
			item_level		= 1,
			count			= 1,
		};

		return tInfo;
	}

	public static bool IsUseItemType( uint aItemType )
	{
		// Item type codes treated as usable. Code 500 has no effect text case in
		// ConvertItemParamToString; the other six codes do.
		if(	aItemType == 100 ||
			aItemType == 200 ||
			aItemType == 600 ||
			aItemType == 500 ||
			aItemType == 210 ||
			aItemType == 220 ||
			aItemType == 320 )
		{
			return true;
		}

		return false;
	}



	public static string ConvertItemParamToString( AcMasterDataItemRecord aRecord, int aLevel )
	{
		//	アイテムの分類別の効果表示用テキスト生成
		string retText = string.Empty;
		// A null record gives an empty string instead of throwing.
		if ( aRecord == null )		return retText;

		int itemArg0 = 0;
		// If Arg0 is not an integer, TryParse leaves itemArg0 at 0. The weapon, food and HP
		// branches below then use that 0.
		int.TryParse( aRecord.Arg0, out itemArg0 );		// ここでItemArg0は整数で保証されている

		switch (aRecord.Type)
		{
		case 1000:		// weapon
		{
			// The attack shown is the base Arg0 plus one per level above 1, floored at 0. Arg0 12
			// at level 3 gives 14, and level 1 shows Arg0 itself.
			int tAtk = LcUtility.ClampValue<int>(itemArg0 + aLevel - 1, 0, int.MaxValue);
			retText = AcGameUtility.ConvertText("TX_IT_SPEC_WEAPON", "value", tAtk.ToString() );
			break;
		}
		case 2000:		// shield
		{
			// The shield text shows Arg1 as the value and Arg0 as a fraction turned into a
			// percentage, so Arg0 "0.15" displays as 15. Arg0 is parsed with the invariant culture
			// so a decimal point works on any device locale. float.Parse throws if Arg0 is not a
			// number.
			retText = AcGameUtility.ConvertText("TX_IT_SPEC_SHIELD",
				"value", aRecord.Arg1,
				"avoid", (float.Parse(aRecord.Arg0, System.Globalization.CultureInfo.InvariantCulture) * 100.0f).ToString());
			break;
		}
		case 200:		// food
		{
			// A value of 999999999 or more is treated as the restore-to-max marker and selects the
			// fixed max text. Below it, the raw Arg0 string is inserted, not the parsed number.
			if (itemArg0 < 999999999)
			{
				retText = AcGameUtility.ConvertText("TX_IT_SPEC_FOOD", "value", aRecord.Arg0 );
			}
			else
			{
				retText = AcGameUtility.ConvertText("TX_IT_SPEC_FOOD_MAX");
			}
			break;
		}
		case 210:		// food 次の冒険に使用した場合には、レベルアップが確定します
		{
			retText = AcGameUtility.ConvertText("TX_IT_SPEC_FOOD_LVUP", "value", aRecord.Arg0);
			break;
		}
		case 220:		// food デフォルトスキルメイン1/サブのスキルレベル５に	
		{
			retText = AcGameUtility.ConvertText("TX_IT_SPEC_FOOD_SKILL_MAX" );
			break;
		}
		case 320:		// food 経験値を　●●●●指定ジョブのレベルアップに必要な総経験値の半分にできます（転生バグ対策）	
		{
			retText = AcGameUtility.ConvertText("TX_IT_SPEC_FOOD_REBIRTH" );
			break;
		}
		case 600:		// it_key
		{
			retText = AcGameUtility.ConvertText("TX_IT_SPEC_IT_KEY" );
			break;
		}
		case 100:		// hp_item
		{
			// Uses the same max marker as the food case, and again inserts the raw Arg0 text below
			// it.
			if( itemArg0 < 999999999 )
			{
				retText = AcGameUtility.ConvertText("TX_IT_SPEC_HP", "value", aRecord.Arg0 );
			}
			else
			{
				retText = AcGameUtility.ConvertText("TX_IT_SPEC_HP_MAX" );
			}
			break;
		}
		// Types with no case here, such as 500 or equipment codes other than 1000 and 2000,
		// produce an empty string.
		default:
		{
			break;
		}
		}

		return retText;
	}

	public static string ConvertItemInfoToString( AcMasterDataItemRecord aRecord )
	{
		// Passes Arg0 and Arg1 under the names value and avoid, so the info template can use
		// either one. aRecord must not be null.
		string retText = AcGameUtility.ConvertText(aRecord.InfoKey, "value", aRecord.Arg0, "avoid", aRecord.Arg1 );
		
		return retText;
	}

	public static string GetItemName( AcMasterDataItemRecord aRecord, int aLevel )
	{
		// A null record gives an empty name.
		if( aRecord == null )			return string.Empty;

		string retText = AcGameUtility.ConvertText(aRecord.NameKey);
		
		// Only weapons (type 1000) get a level suffix. Level 3 becomes "+2", level 1 gets none,
		// level 0 gets "-1" and level -2 gets "-3". The negative branch flips the sign of aLevel -
		// 1 so the number after the minus is positive.
		if( aRecord.Type == 1000 )
		{
			if ( aLevel > 1 )
			{
				retText += "+" + ( aLevel - 1 );
			}
			else if ( aLevel < 1 )
			{
				retText += "-" +  (aLevel - 1) * -1;
			}
		}

		return retText;
	}

	/// <summary>
	/// スキル級やテクニックスロットの文字列から、表示用のスプライト名を返します
	/// </summary>
	public static string GetItemParamIconName( AcMasterDataItemRecord aRecord )
	{
		// Picks a stat icon for the weapon, shield, food and HP item types. All other types get an
		// empty name. aRecord must not be null.
		if( aRecord.Type == 1000 )		return "ui_arms00";
		if( aRecord.Type == 2000 )		return "ui_energy00";
		if( aRecord.Type == 200 )		return "ui_dg_steps00";
		if( aRecord.Type == 100 )		return "ui_dg_hp00";

		return string.Empty;
	}
	
	public static System.Collections.Generic.List<AcItemOwn> SortItemOwnList( System.Collections.Generic.List<AcItemOwn> aItemOwnList )
	{
		// Equipped items come first, sorted by ItemId descending, followed by unequipped items
		// sorted ascending. For ids [5 equipped, 2, 9 equipped, 1] the result is 9, 5, 1, 2. A new
		// list is returned and the input keeps its order. List.Sort is not stable, so items that
		// share an ItemId may swap places.
		List<AcItemOwn> resultList = aItemOwnList.Where(elm => elm.IsEquipped).ToList();
		resultList.Sort((x, y) => y.ItemId.CompareTo(x.ItemId));
		List<AcItemOwn> tmpList = aItemOwnList.Where(elm => !elm.IsEquipped).ToList();
		tmpList.Sort((x, y) => x.ItemId.CompareTo(y.ItemId));
		resultList.AddRange (tmpList);

		return resultList;
	}

	public static string GetItemEquipTypeSpriteName( uint aCategory )
	{
		// Each equipment category maps to a fixed icon. The icon numbers do not follow enum order
		// (spear uses 06, wand uses 04). EIT_ETC and unknown values return an empty string.
		switch( aCategory )
		{
        case ( uint )EEquipItemType.EIT_KNIFE:		return	"ui_icon_equip00";
        case ( uint )EEquipItemType.EIT_SWORD:		return	"ui_icon_equip01";
        case ( uint )EEquipItemType.EIT_HAMMER:		return	"ui_icon_equip02";
        case ( uint )EEquipItemType.EIT_AXE:		return	"ui_icon_equip03";
        case ( uint )EEquipItemType.EIT_SPEAR:		return	"ui_icon_equip06";
        case ( uint )EEquipItemType.EIT_CLAW:		return	"ui_icon_equip07";
        case ( uint )EEquipItemType.EIT_WAND:		return	"ui_icon_equip04";
        case ( uint )EEquipItemType.EIT_ETC:		return	string.Empty;
        case ( uint )EEquipItemType.EIT_SHIELD:		return	"ui_icon_equip05";
        case ( uint )EEquipItemType.EIT_ACCESSORY:	return	"ui_icon_equip10";
		}
		return string.Empty;
	}

#endregion
	
#region ジョブ関連

	/// <summary>
	/// ジョブのレア度に応じた星スプライトを設定します
	/// </summary>
	public static void SetupJobRareSprite( UISprite aSprite, uint aRare )
	{
		// Rarity 0 leaves the sprite unchanged.
		if ( aRare < 1 )		return;

		// The index is rarity minus 1. Rarity 1 gives ui_star00, rarity 2 gives ui_star02, and so
		// on up to rarity 5 with ui_star05. Rarity 6 and above also return without changing
		// anything.
		string[] rareSpriteNames = new string[]
		{
			"ui_star00",
			"ui_star02",
			"ui_star03",
			"ui_star04",
			"ui_star05",
		};

		int rareIndex = (int)aRare - 1;
		if ( rareIndex >= rareSpriteNames.Length )		return;

		aSprite.spriteName = rareSpriteNames[ rareIndex ];
		// After the sprite name changes, the widget is resized to that sprite's size in the atlas
		// so each star graphic keeps its proportions. If the atlas lacks the sprite, only the name
		// changes.
		UISpriteData spriteData = aSprite.atlas.GetSprite( rareSpriteNames[ rareIndex ] );
		if ( spriteData != null )
		{
			aSprite.width = spriteData.width;
			aSprite.height = spriteData.height;
		}
	}

	/// <summary>
	/// ジョブアビリティの説明テキストを返します
	/// </summary>
	public static string ConvertJobAbilityInfoText( AcMasterDataHeroAbilityRecord aRecord, int aLevel )
	{
		// Ability type 260 stores an item id in param0 and type 270 stores a gimmick id. Both are
		// parsed with uint.Parse, which throws on non-numeric text, and looked up so the text
		// shows the item or gimmick name. A missing record yields empty text.
		if ( aRecord.AbilityType == 260 )
		{
			string itemIdText = aRecord.GetParam00( aLevel );
			AcMasterDataItemRecord itemRecord = AcMasterDataItem.GetRecord( uint.Parse( itemIdText ) );
			if ( itemRecord == null )		return string.Empty;

			return AcGameUtility.ConvertText( aRecord.InfoKey,
				"param0", itemRecord.ItemName,
				"param1", aRecord.GetParam01IntString( aLevel ) );
		}

		if ( aRecord.AbilityType == 270 )
		{
			string gimmickIdText = aRecord.GetParam00( aLevel );
			AcMasterDataGimmickRecord gimmickRecord = AcMasterDataGimmick.GetRecordById( uint.Parse( gimmickIdText ) );
			if ( gimmickRecord == null )		return string.Empty;

			return AcGameUtility.ConvertText( aRecord.InfoKey,
				"param0", gimmickRecord.GimmickName,
				"param1", aRecord.GetParam01IntString( aLevel ) );
		}

		// All other ability types insert both parameters into the template as numeric strings.
		return AcGameUtility.ConvertText( aRecord.InfoKey,
			"param0", aRecord.GetParam00IntString( aLevel ),
			"param1", aRecord.GetParam01IntString( aLevel ) );
	}

	public static int GetJobBonusHp( AcMasterDataHeroJobRecord aRecord, int aLevel )
	{
		// HP is the job's base Life plus the bonus row for its level and JobLevelBonusType.
		// GetJobBonusBread and GetJobTotalAbilityLevel read the same bonus row.
		AcMasterDataHeroJobLevelBonus levelBonus = GetJobLevelBonus( aRecord, aLevel );
		return aRecord.Life + levelBonus.LifeBonus;
	}

	public static int GetJobBonusBread( AcMasterDataHeroJobRecord aRecord, int aLevel )
	{
		AcMasterDataHeroJobLevelBonus levelBonus = GetJobLevelBonus( aRecord, aLevel );
		return aRecord.Bread + levelBonus.BreadBonus;
	}

	public static int GetJobTotalAbilityLevel( AcMasterDataHeroJobRecord aRecord, int aLevel )
	{
		AcMasterDataHeroJobLevelBonus levelBonus = GetJobLevelBonus( aRecord, aLevel );
		return levelBonus.AbilityLevelTotal;
	}

	public static AcMasterDataHeroJobLevelBonus GetJobLevelBonus( AcMasterDataHeroJobRecord aRecord, int aLevel )
	{
		// Looks up the level row for aLevel, then selects the bonus set for this job's bonus type.
		// The level must exist in the level table.
		AcMasterDataHeroJobLevelRecord levelRecord = AcMasterDataHeroJobLevel.GetRecord( (uint)aLevel );
		return levelRecord.GetJobLevelBonus( aRecord.JobLevelBonusType );
	}

	/// <summary>
	/// レベル上限（ボーナス込み）を取得します
	/// </summary>
	public static int GetLevelLimitTotal( AcMasterDataHeroJobRecord aRecord, int aLevel )
	{
		AcMasterDataHeroJobLevelBonus levelBonus = GetJobLevelBonus( aRecord, aLevel );
		// The cap key is built from rarity, so RareLevel 3 reads HR_JOB_LVCAP_S3. The level
		// bonus's LevelLimitBonus is then added. GetLevelLimitBase reads the same key without the
		// bonus.
		return Singleton<AcMasterDataAll>.Instance.GetValue( "HR_JOB_LVCAP_S" + aRecord.RareLevel.ToString() ) + levelBonus.LevelLimitBonus;
	}

	/// <summary>
	/// レベル上限（基本値）を取得します
	/// </summary>
	public static int GetLevelLimitBase( AcMasterDataHeroJobRecord aRecord )
	{
		return Singleton<AcMasterDataAll>.Instance.GetValue( "HR_JOB_LVCAP_S" + aRecord.RareLevel.ToString() );
	}

	/// <summary>
	/// 次のジョブレベルまでの経験値の割合を取得します
	/// </summary>
	public static float GetNextJobLevelRate( uint aJobLevel, uint aJobExp )
	{
		// An unknown level falls back to the level 1 record for the target amount. prevExp is
		// still taken from aJobLevel - 1.
		AcMasterDataHeroJobLevelRecord levelRecord = AcMasterDataHeroJobLevel.GetRecord( aJobLevel );
		if ( levelRecord == null )
		{
			levelRecord = AcMasterDataHeroJobLevel.GetRecord( 1 );
		}

		uint prevExp = 0;
		// LevelUpExp is read as a cumulative total, so the previous level's value is the lower
		// bound of the current level's range. Level 1 starts from 0.
		if ( aJobLevel > 1 )
		{
			AcMasterDataHeroJobLevelRecord prevRecord = AcMasterDataHeroJobLevel.GetRecord( aJobLevel - 1 );
			if ( prevRecord != null )
			{
				prevExp = prevRecord.LevelUpExp;
			}
		}

		uint nextExp = levelRecord.LevelUpExp;
		// Example: previous level total 100, current level total 300 and aJobExp 200 give
		// (200-100)/(300-100) = 0.5.
		return (float)(aJobExp - prevExp) / (float)(nextExp - prevExp);
	}

	/// <summary>
	/// 現在レベル内の経験値と次のレベルまでの必要経験値を取得します
	/// </summary>
	public static void GetNextJobLevelExp( uint aJobLevel, uint aJobExp, out uint aCurExp, out uint aNextExp )
	{
		AcMasterDataHeroJobLevelRecord levelRecord = AcMasterDataHeroJobLevel.GetRecord( aJobLevel );
		if ( levelRecord == null )
		{
			levelRecord = AcMasterDataHeroJobLevel.GetRecord( 1 );
		}

		uint prevExp = 0;
		if ( aJobLevel > 1 )
		{
			AcMasterDataHeroJobLevelRecord prevRecord = AcMasterDataHeroJobLevel.GetRecord( aJobLevel - 1 );
			if ( prevRecord != null )
			{
				prevExp = prevRecord.LevelUpExp;
			}
		}

		uint nextExp = levelRecord.LevelUpExp;
		// Uses the same range as GetNextJobLevelRate but returns the raw numbers. With totals 100
		// and 300 and aJobExp 200, aCurExp is 100 and aNextExp is 200.
		aCurExp = aJobExp - prevExp;
		aNextExp = nextExp - prevExp;
	}

	/// <summary>
	/// 最も得意な装備種別を取得します
	/// </summary>
	public static EEquipItemType GetMostGoodEquipType( AcMasterDataHeroJobRecord aRecord )
	{
		int bestIndex = 0;
		// Position i is cast straight to EEquipItemType, so the array order has to match the enum
		// numbering. Slot 0 is a fixed 0 placeholder.
		uint[] equipLevels = new uint[]
		{
			0,
			aRecord.KnifeLevel,
			aRecord.SwordLevel,
			aRecord.HammerLevel,
			aRecord.AxeLevel,
			aRecord.PikeLevel,
			aRecord.ClawLevel,
			aRecord.WandLevel,
			aRecord.EtcLevel,
			aRecord.ShieldLevel,
			aRecord.AccessaryLevel,
		};

		uint bestLevel = 0;
		for ( int i = 0; i < equipLevels.Length; i++ )
		{
			// Strict greater-than keeps the first category on ties. If every level is 0, the
			// result is (EEquipItemType)0.
			if ( equipLevels[i] > bestLevel )
			{
				bestIndex = i;
				bestLevel = equipLevels[i];
			}
		}

		return (EEquipItemType)bestIndex;
	}

	public static AcMasterDataHeroJobLevelBonus GetJobLevelBonus( uint aJobLevel, uint aJobLevelBonusType )
	{
		// This overload logs a missing level row and returns null. _getExtendAbilityInfo checks
		// for that null.
		AcMasterDataHeroJobLevelRecord levelRecord = AcMasterDataHeroJobLevel.GetRecord( aJobLevel );
		if ( levelRecord == null )
		{
			LcLogger.Error( "not found job level record." );
			return null;
		}

		return levelRecord.GetJobLevelBonus( aJobLevelBonusType );
	}

	/// <summary>
	/// 解放済みのサブアビリティ情報一覧を取得します
	/// </summary>
	public static List<AcExtendAbilityInfo> GetExtendAbilityInfoList( uint aJobId, int aJobLevel )
	{
		List<AcExtendAbilityInfo> extendAbilityList = new List<AcExtendAbilityInfo>();

		// A missing job is logged and the empty list is returned.
		AcMasterDataHeroJobRecord jobRecord = AcMasterDataHeroJob.GetRecord( aJobId );
		if ( jobRecord == null )
		{
			LcLogger.Error( "not found job record." );
			return extendAbilityList;
		}

		AcMasterDataHeroJobExtendRecord extendRecord = AcMasterDataHeroJobExtend.GetRecord( aJobId );
		// This list needs at least two entries, one unlock level per sub-ability slot, because
		// slots 0 and 1 index into it.
		List<int> unlockLevels = Singleton<AcMasterDataAll>.Instance.GetUnlockSubAbilityLevels();

		// There are two fixed slots, AbilityType_00 and AbilityType_01. A slot whose unlock level
		// is above the job level is skipped, so a low-level job can return zero or one entries.
		for ( int i = 0; i < 2; i++ )
		{
			uint abilityParam = 0;
			switch ( i )
			{
			case 0:		abilityParam = extendRecord.AbilityType_00;		break;
			case 1:		abilityParam = extendRecord.AbilityType_01;		break;
			}

			if ( unlockLevels[i] > aJobLevel )		continue;

			// A failure in slot 0 stops the loop and returns what was collected so far, so slot 1
			// is then never tried.
			if ( !_addExtendAbilityInfo( (uint)aJobLevel, jobRecord.JobLevelBonusType, abilityParam, unlockLevels[i], ref extendAbilityList ) )
			{
				LcLogger.Error( "error _addExtendAbilityInfo() HR_SUB_ABILITY_OPEN : " + i );
				return extendAbilityList;
			}
		}

		return extendAbilityList;
	}

	private static bool _addExtendAbilityInfo( uint aJobLevel, uint aJobLevelBonusType, uint aAbilityParam, int aUnlockLevel, ref List<AcExtendAbilityInfo> oExtraAbilityList )
	{
		AcExtendAbilityInfo abilityInfo = _getExtendAbilityInfo( aJobLevel, aJobLevelBonusType, aAbilityParam, aUnlockLevel );
		if ( abilityInfo == null )
		{
			LcLogger.Error( "error AcExtendAbilityInfo." );
			return false;
		}

		oExtraAbilityList.Add( abilityInfo );
		return true;
	}

	private static AcExtendAbilityInfo _getExtendAbilityInfo( uint aJobLevel, uint aJobLevelBonusType, uint aAbilityParam, int aUnlockLevel )
	{
		// The level counts from the unlock point. Job level 25 with unlock 20 gives bonus level 6,
		// a job exactly at its unlock level gives 1, and the clamp keeps lower job levels at 1.
		int bonusLevel = LcUtility.ClampValue<int>( (int)aJobLevel - aUnlockLevel, 0, int.MaxValue ) + 1;
		AcMasterDataHeroJobLevelBonus levelBonus = GetJobLevelBonus( (uint)bonusLevel, aJobLevelBonusType );
		if ( levelBonus == null )
		{
			LcLogger.Error( "not found job level bonus record." );
			return null;
		}

		AcExtendAbilityInfo abilityInfo = new AcExtendAbilityInfo();
		abilityInfo.AbilityParam = aAbilityParam;
		abilityInfo.AbilityLevel = levelBonus.AbilityLevelTotal;
		abilityInfo.UnlockLevel = aUnlockLevel;
		// The ability record is looked up by the same id stored in AbilityParam. SetAbilityParam
		// then fills AbilityArgs for the ability level taken from the bonus row.
		abilityInfo.AbilityRecordLink = AcMasterDataHeroAbility.GetRecord( aAbilityParam );
		SetAbilityParam( abilityInfo.AbilityArgs, abilityInfo.AbilityRecordLink, abilityInfo.AbilityLevel );

		return abilityInfo;
	}

	private static float _parseAbilityFloatParam00( AcMasterDataHeroAbilityRecord aRecord, int aLevel )
	{
		// Float parameters use the invariant culture so "0.5" parses the same on every device. The
		// int parsers below throw on non-integer text.
		return float.Parse( aRecord.GetParam00( aLevel ), System.Globalization.CultureInfo.InvariantCulture );
	}

	private static int _parseAbilityIntParam00( AcMasterDataHeroAbilityRecord aRecord, int aLevel )
	{
		return int.Parse( aRecord.GetParam00( aLevel ) );
	}

	private static float _parseAbilityFloatParam01( AcMasterDataHeroAbilityRecord aRecord, int aLevel )
	{
		return float.Parse( aRecord.GetParam01( aLevel ), System.Globalization.CultureInfo.InvariantCulture );
	}

	private static int _parseAbilityIntParam01( AcMasterDataHeroAbilityRecord aRecord, int aLevel )
	{
		return int.Parse( aRecord.GetParam01( aLevel ) );
	}

	/// <summary>
	/// アビリティ種別に応じてパラメータを設定します
	/// </summary>
	public static void SetAbilityParam( AcJobAbilityArgs aAbilityParam, AcMasterDataHeroAbilityRecord aRecord, int aLevel )
	{
		if ( aAbilityParam == null )		return;
		if ( aRecord == null )				return;

		// Each ability type decides which of the four arg slots are filled from param00 and
		// param01. Slots not named in its case keep their previous values, and unlisted types
		// change nothing.
		switch ( aRecord.AbilityType )
		{
		// int, int
		case 10:
		case 150:
		case 240:
			aAbilityParam.ParamInt00 = _parseAbilityIntParam00( aRecord, aLevel );
			aAbilityParam.ParamInt01 = _parseAbilityIntParam01( aRecord, aLevel );
			break;

		// float
		case 20:
		case 60:
		case 90:
		case 100:
		case 130:
		case 140:
		case 190:
		case 200:
		case 280:
			aAbilityParam.ParamFloat00 = _parseAbilityFloatParam00( aRecord, aLevel );
			break;

		// int, float
		case 30:
		case 260:
		case 270:
			aAbilityParam.ParamInt00 = _parseAbilityIntParam00( aRecord, aLevel );
			aAbilityParam.ParamFloat01 = _parseAbilityFloatParam01( aRecord, aLevel );
			break;

		// float, int
		case 40:
		case 50:
		case 70:
			aAbilityParam.ParamFloat00 = _parseAbilityFloatParam00( aRecord, aLevel );
			aAbilityParam.ParamInt01 = _parseAbilityIntParam01( aRecord, aLevel );
			break;

		// int
		case 80:
		case 110:
		case 120:
		case 160:
		case 170:
		case 180:
		case 210:
		case 220:
		case 230:
		case 250:
		case 300:
			aAbilityParam.ParamInt00 = _parseAbilityIntParam00( aRecord, aLevel );
			break;

		// パラメータなし
		case 290:
			break;
		}
	}

   	/// <summary>
	/// ランク色のカラーをUI表示用に変換します
	/// </summary>
	public static Color GetJobRankFrameColor( int aLevel )
	{
		// Returns white when the color definition singleton, the unlock levels or the frame colors
		// are missing.
		if (!Singleton<AcJobRankColorDefineGui>.IsValid) return Color.white;

		List<int> UnlockSubAbilityLevels = Singleton<AcMasterDataAll>.Instance.GetUnlockSubAbilityLevels();
		if (UnlockSubAbilityLevels == null) return Color.white;
		if (Singleton<AcJobRankColorDefineGui>.Instance.FrameColorCount <= 0) return Color.white;


		// Color 0 is the base frame and colors 1 onward pair with unlock levels, so the search
		// stops at whichever list runs out first.
		int colorListMaxIndex = Mathf.Min( UnlockSubAbilityLevels.Count, Singleton<AcJobRankColorDefineGui>.Instance.FrameColorCount-1 );
		// Scans from the highest usable unlock level down and returns the color after the first
		// unlock level that aLevel has reached. Example with unlock levels [10, 20] and 4 colors:
		// level 25 gives color 2, level 15 gives color 1, and level 5 falls through to color 0.
		for ( int i = colorListMaxIndex-1; i >= 0; --i )
		{
			if ( aLevel < UnlockSubAbilityLevels[i] )	 continue;
			return Singleton<AcJobRankColorDefineGui>.Instance.GetFrameColor( i+1 );
		}
		return Singleton<AcJobRankColorDefineGui>.Instance.GetFrameColor( 0 );
	}


#endregion

#region HR_PARAM_ALT

	/// <summary>
	/// 16進数文字列に値を設定する。
	/// </summary>
	/// <param name="aSet"></param>
	/// <param name="aValue"></param>
	public static void SetIntValueToString16( int aSet, ref string aValue )
	{
		// "X" writes uppercase hex with no prefix. 255 becomes "FF", and -1 becomes its
		// two's-complement form "FFFFFFFF".
		aValue = aSet.ToString( "X" );
	}

	/// <summary>
	/// 16進数文字列に対して効果値を加算する。
	/// </summary>
	/// <remarks>
	/// 以下説明。
	/// int型の16進数文字列へ、指定した値(加算されるint)を加算する関数。
	/// </remarks>
	/// <param name="aAdd"></param>
	/// <param name="aValue"></param>
	public static void AddIntValueToString16( int aAdd, ref string aValue )
	{
		int value = 0;
		// AllowHexSpecifier accepts bare hex digits only, with no "0x" prefix. An eight-digit
		// value with the top bit set parses back as a negative int, so output from
		// SetIntValueToString16 round-trips.
		if ( !int.TryParse( aValue, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value ) )
		{
			// Unparsable input resets the string to "0" and discards aAdd.
			aValue = "0";
			return;
		}

		// Example: "FF" with aAdd 1 becomes "100".
		value += aAdd;
		aValue = value.ToString( "X" );
	}

	/// <summary>
	/// 効果値の16進数文字列に対して指定した値との小さいほうを取得する
	/// </summary>
	/// <remarks>
	/// 以下説明。
	/// 16進数文字列を渡して小さいほうを返却する
	/// </remarks>
	/// <param name="aInt"></param>
	/// <param name="aStr"></param>
	/// <returns></returns>
	public static int GetMinValueIntString16( int aInt, string aStr )
	{
		int value = 0;
		// Unparsable input returns 0 whatever aInt is.
		if ( !int.TryParse( aStr, System.Globalization.NumberStyles.AllowHexSpecifier, null, out value ) )
		{
			return 0;
		}

		// Example: "1E" (30) with aInt 20 returns 20.
		return ( value < aInt ) ? value : aInt;
	}

	/// <summary>
	/// 文字列の値をint型にして返す
	/// </summary>
	/// <param name="aValuePairList"></param>
	/// <returns></returns>
	public static int[] GetTrueValueList( AcIntStringPair[] aValuePairList )
	{
		// Null or empty input yields a one-element array holding 0, never an empty array.
		if ( LcUtility.IsNullOrEmpty( aValuePairList ) )		return new int[1];

		List<int>	numList = new List<int>();

		for( int i=0; i<aValuePairList.Length; i++ )
		{
			// Each pair's TrueValue supplies the int, and the output keeps the input order.
			numList.Add( aValuePairList[i].TrueValue() );
		}

		return numList.ToArray();
	}

	public static uint[] GetSkillIdListInitialAdded( uint aItemId, int aCount, uint aBonusCount = 0, float aBonusRatioAdd = 1.0f )
	{
		// スキルを所持していない場合は処理しない
		if ( !Singleton<AcMasterDataItem>.Instance.IsReady() )		return null;
		// Both the item and skill master tables must be loaded, otherwise null is returned before
		// any lookup.
		if ( !Singleton<AcMasterDataSkill>.Instance.IsReady() )		return null;
		//----
		AcMasterDataItemRecord	tmpItem = AcMasterDataItem.GetRecord( aItemId );
	
		// The item record is null when aItemId is unknown, and it is passed on as it is.
		return GetSkillIdListInitialAddedCount( tmpItem, aCount, aBonusCount, aBonusRatioAdd );
	}
	
	/// <param name="aItemRecord">装備アイテムレコード</param>
	/// <param name="aBonusCount">装備のボーナススキル数</param>
	/// <returns></returns>
	public static uint[] GetSkillIdListInitialAdded( AcMasterDataItemRecord aItemRecord, uint aBonusCount = 0, float aBonusRatioAdd = 1.0f )
	{
		if (aItemRecord == null) return null;
		// Only weapon records are accepted. Any other type returns null.
		if (aItemRecord.Type != (uint)EMasterDataItemRecordType.WEAPON) return null;

		// スキルを所持していない場合は処理しない
		if ( !Singleton<AcMasterDataSkill>.Instance.IsReady() )		return null;

		// The int overload of Random.Range excludes its upper bound, so the base count is 0 to 3.
		// With aBonusCount 2 the count is 2 to 5.
		int	count = UnityEngine.Random.Range( 0,4 ) + (int)aBonusCount;	// 0～3　＋　ボーナス数 の範囲でスキル個数決定

		return GetSkillIdListInitialAddedCount(aItemRecord, count, aBonusCount, aBonusRatioAdd);
	}

	public static uint[] GetSkillIdListInitialAddedCount( AcMasterDataItemRecord aItemRecord, int aCount, uint aBonusCount = 0, float aBonusRatioAdd = 1.0f )
	{
		return null;
	}

#endregion

	
#region ダンジョン関連

	/// <summary>
	/// ダンジョンの指定ステージの難易度を取得する
	/// </summary>
	public static AcMasterDataDungeonRecordDifficulty GetDungeonStageDifficulty( uint aDungeonId, uint aStep, uint aStageIndex )
	{
		// Both dungeon tables must be loaded before the lookup.
		if ( !Singleton<AcMasterDataDungeonBase>.Instance.IsReady() )		return null;
		if ( !Singleton<AcMasterDataDungeonOriginal>.Instance.IsReady() )	return null;

		AcMasterDataDungeonOriginalRecord record = AcMasterDataDungeonOriginal.GetRecord( aDungeonId );
		if ( record == null )		return null;

		// Stage floors are spaced aStep apart from the dungeon's start floor. Start 1000, step 5
		// and stage index 3 read floor 1015, and stage 0 reads the start floor.
		uint floorId = record.StartFloorId + aStep * aStageIndex;
		AcMasterDataDungeonBaseRecord baseRecord = AcMasterDataDungeonBase.GetRecord( floorId );
		if ( baseRecord == null )	return null;

		return baseRecord.Difficulty;
	}

	/// <summary>
	/// ダンジョンの獲得スタミナ定義一覧を取得する
	/// </summary>
	/// <param name="aDungeonId"></param>
	/// <returns></returns>
	public static uint[] GetUseStaminaList(uint aDungeonId, uint aStep)
	{
		//----
		if (aDungeonId == 0)					return null;
		// A zero step would divide by zero below, so it returns null, as dungeon id 0 does.
		if (aStep == 0)							return null;
		//
		if (!Singleton<AcMasterDataDungeonOriginal>.Instance.IsReady()) return null;
		//
		var record = AcMasterDataDungeonOriginal.GetRecord(aDungeonId);
		if (record == null) return null;
		//----
		// 上限フロア数 / Step ( int division ) で必要な数を算出する
		int num_display = (int)(99 / aStep);
		// 99 / aStep in integer division gives the number of extra sample floors. Step 10 gives 9,
		// so floors 1, 11 … 91 are sampled (10 entries). Step 1 samples floors 1 to 100.
		List<uint> useStaminaList = new List<uint>();
		for (int i = 0; i <= num_display; i++)
		{
			uint floorNo = 1 + (uint)i * aStep;
			// The first floor range that contains floorNo supplies the stamina. Floors covered by
			// no range are skipped, so the array can be shorter than the sample count and its
			// indexes then no longer match fixed floors.
			AcMasterDataDungeonOriginalRecordFloor floor_record =
                        record.FloorList.FirstOrDefault(elm => (elm.StartFloorId <= floorNo && floorNo <= elm.EndFloorId));
			if (floor_record == null) continue;

			useStaminaList.Add(floor_record.Stamina);
		}
		// An empty result is returned as null, not as an empty array.
		if (LcUtility.IsNullOrEmptyList(useStaminaList)) return null;
		//----
		return useStaminaList.ToArray();
	}

	public	static bool IsTutorialDungeon( uint aDungeonId )
	{
		// Dungeon id 1 is the tutorial.
		return (aDungeonId == 1);
	}

	//----
	public static MasterDataTown.EFacilityType ConvertMapMenuIdToTownFacilityId(EMapMenu aMenuId)
	{
		MasterDataTown.EFacilityType result = MasterDataTown.EFacilityType.None;

		// Looks up the static menu table, where six menus have targets.
		m_dictMenuFacility.TryGetValue( aMenuId, out result );
		//----
		return result;
	}
	
	public static MasterDataTown.EFacilityType ConvertMapMenuIdToTownFacilityId(EMasterDataId aMovePosition)
	{
		MasterDataTown.EFacilityType result = MasterDataTown.EFacilityType.None;

		// Performs the same lookup, keyed by move position instead of menu.
		m_dictMovePositionFacility.TryGetValue( aMovePosition, out result );
		//----
		return result;
	}

	public static int GetClearedFloor( Protocol.StarData aStarData )
	{
		// With no star data the result is 1.
		int clearedFloor = 1;
		if( aStarData != null )
		{
			clearedFloor = aStarData.best_floor;
			// The best floor counts only if its clear flag is set. Best floor 10 not cleared gives
			// 9, and cleared gives 10.
			if ( aStarData.best_floor_cleared == false )
			{
				clearedFloor--;
			}
		}

		return clearedFloor;
	}


#endregion


#region 施設関連
	
	/// <summary>
	/// レベルに応じた施設のPathを取得
	/// </summary>
	public static string GetFacilityFileName( AcMasterDataTownRecord aRecord, int aLevel )
	{
		uint tmpFileId = 0;
		if ( aRecord != null )
		{
			// Prefab ids exist for levels 1 to 10. Any other level, a null record or a stored id
			// of 0 yields an empty string, which callers treat as no file.
			switch (aLevel)
			{
			case 1:		tmpFileId = aRecord.PrefabLevel01;	break;
			case 2:		tmpFileId = aRecord.PrefabLevel02;	break;
			case 3:		tmpFileId = aRecord.PrefabLevel03;	break;
			case 4:		tmpFileId = aRecord.PrefabLevel04;	break;
			case 5:		tmpFileId = aRecord.PrefabLevel05;	break;
			case 6:		tmpFileId = aRecord.PrefabLevel06;	break;
			case 7:		tmpFileId = aRecord.PrefabLevel07;	break;
			case 8:		tmpFileId = aRecord.PrefabLevel08;	break;
			case 9:		tmpFileId = aRecord.PrefabLevel09;	break;
			case 10:	tmpFileId = aRecord.PrefabLevel10;	break;
			}
		}
		if ( tmpFileId == 0 )		return string.Empty;

		// Converts the numeric file id into its file name through the file id table.
		return AcMasterDataFileId.GetFileName( tmpFileId );
	}

#endregion

	
#region dataholder取得


	
#endregion
	
	
#region 汎用

	/// <summary>
	/// 実行中のプラットフォーム種別を返す
	/// </summary>
	public static Protocol.PlatformType GetPlatformType()
	{
		// Always reports Android, whatever device is running.
		return Protocol.PlatformType.PLATFORM_TYPE_ANDROID;
	}

	/// <summary>
	/// S2C_HeaderがNULLかを判定する
	/// </summary>
	public static bool CheckNetworkResultHeaderNull( Protocol.S2C_Header aHeader )
	{
		return (aHeader == null);
	}

	/// <summary>
	/// 通信で取得した値がnullかを判定する。
	/// ステータスが異常な場合もnullを返す。
	/// </summary>
	/// <param name="response"></param>
	/// <returns></returns>
	public static bool IsNetworkResultHeaderNullOrFailed( AcReceiveHeader aHeader )
	{
		// サーバから取得した値がおかしい
		if ( aHeader == null )
		{
			// A null header counts as a failure, the same as a non-success result code.
			return true;
		}
		// サーバから通信失敗相当のエラーが返ってきた場合
		if ( aHeader.Header.result_code != Protocol.ResultCode.SUCCESS )
		{
			return true;
		}

		// 正常にComplete
		return false;
	}
	
	public static DateTime ConvertServerTime( int aServerTime )
	{
		// aServerTime is seconds since the Unix epoch, and nine hours are added on top. For
		// example, 3600 returns the epoch plus ten hours.
		DateTime unixEpoch = new DateTime( 1970,1,1,0,0,0, DateTimeKind.Utc );
		DateTime JSTDate = unixEpoch.AddSeconds( (double)aServerTime ).AddHours(9);

		return JSTDate;
	}

	/// <summary>
	/// 通信エラーか強制ログアウトエラーの場合に呼び出してください。
	/// </summary>
	public static void ConnectionErrorForceLogin( Protocol.CriticalCode aCriticalCode )
	{
		LcLogger.Debug( "ConnectionErrorForceLogin() CriticalCode : " + aCriticalCode );

		// Without the yes/no window, the game goes straight to the Login scene.
		if ( Singleton<AcYesNoWindow>.Instance != null )
		{
			// The activity indicator is ended first so it does not stay over the dialog.
			AcIndicatorBase<AcActivityIndicator>.End();

			// An auth ticket critical code gets its own title and text. Every other code uses the
			// relogin pair.
			string tTitleKey = ( aCriticalCode == Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL ) ? "TX_ERROR_AUTH_TICKET_TITLE" : "TX_ERROR_RELOGIN_TITLE";
			string tTextKey  = ( aCriticalCode == Protocol.CriticalCode.RESULT_CODE_ERROR_AUTH_TICKET_CRITICAL ) ? "TX_ERROR_AUTH_TICKET_TEXT"  : "TX_ERROR_RELOGIN_TEXT";

			// The only button leads to _cbConnectionErrorForceLogin, which clears networking and
			// loads Login, so this dialog always ends the session.
			Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
				AcMasterDataText.GetText( tTitleKey ),
				AcMasterDataText.GetText( tTextKey  ),
				_cbConnectionErrorForceLogin );
		}
		else
		{
			// YesNoWindowが使用できない場合、トップ画面へ戻す
			Application.LoadLevel("Login");
		}
	}

	/// <summary>
	/// aIsYes is ignored. Either answer clears all network state and then returns to Login.
	/// </summary>
	private static void _cbConnectionErrorForceLogin( bool aIsYes )
	{
		// 通信クラスをクリアする
		LcSingleton<AcNetworkManager>.Instance.ClearAll();

		// ログイン画面へ戻る
		Application.LoadLevel("Login");
	}


	/// <summary>
	/// 通信エラー発生時の再開処理
	/// </summary>
	public static void ConnectionErrorResume( System.Action<bool> aCallback )
	{
		if ( Singleton<AcYesNoWindow>.Instance != null )
		{
			// ローディング中であれば一時停止
			bool isActiveIndicatorEnable = AcIndicatorBase<AcActivityIndicator>.IsRunning();
			// The indicator's running state is captured before pausing and kept by the callback,
			// so Resume runs only for an indicator this method paused.
			if ( isActiveIndicatorEnable )
			{
				AcIndicatorBase<AcActivityIndicator>.Pause();
			}

			// The dialog goes through AcErrorDialogStack with a retry label and an empty second
			// label. The player's answer is passed to aCallback after the indicator resumes.
			// aCallback must not be null.
			AcErrorDialogStack.Request(
				AcMasterDataText.GetText( "TX_ERROR_CONNECTION_TITLE" ),	// titke
				AcMasterDataText.GetText( "TX_ERROR_CONNECTION_TEXT" ),		// text
				(bool aIsYes) =>
				{
					// ローディング中であれば再開
					if ( isActiveIndicatorEnable )
					{
						AcIndicatorBase<AcActivityIndicator>.Resume();
					}
					aCallback.Invoke(aIsYes);
				},
                AcMasterDataText.GetText("TX_ERROR_UI_RETRY"), string.Empty);	// "retry","cancel"
		}
		else
		{
			// YesNoWindowが使用できない場合、トップ画面へ戻す
			Application.LoadLevel("Login");
		}
	}

	/// <summary>
	/// 通信エラー発生時の再開処理(ログイン失敗用）
	/// </summary>
	public static void ConnectionLoginErrorResume(System.Action<bool> aCallback)
	{
		// Follows the same pause-and-resume pattern as ConnectionErrorResume, but uses the login
		// failure window, which is given the user's HelpId.
		if (Singleton<AcLoginFailedWindow>.Instance != null)
		{
			// ローディング中であれば一時停止
			bool isActiveIndicatorEnable = AcIndicatorBase<AcActivityIndicator>.IsRunning();
			if (isActiveIndicatorEnable)
			{
				AcIndicatorBase<AcActivityIndicator>.Pause();
			}
			Singleton<AcLoginFailedWindow>.Instance.Open(
				SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.HelpId,
				() =>
				{
					// ローディング中であれば再開
					if (isActiveIndicatorEnable)
					{
						AcIndicatorBase<AcActivityIndicator>.Resume();
					}
					// This window reports no choice, so the callback always receives true.
					aCallback.Invoke(true);
				}
			);
		}
		else
		{
			// YesNoWindowが使用できない場合、トップ画面へ戻す
			Application.LoadLevel("Login");
		}
	}

	/// <summary>
	/// うぇぶけいサーバ死ぬぽ用通信エラー表示
	/// </summary>
	public static void ConnectionErrorResumeBegin()
	{
		if ( Singleton<AcYesNoWindow>.Instance != null )
		{
			// ローディング中であれば一時停止
			bool isActiveIndicatorEnable = AcIndicatorBase<AcActivityIndicator>.IsRunning();
			// The flag records that this method started the indicator. ConnectionErrorResumeEnd
			// ends only an indicator started here.
			if ( !isActiveIndicatorEnable )
			{
				_isBeginConnectionBeginIndicator = true;
				AcIndicatorBase<AcActivityIndicator>.Begin();
			}
			// No callback and empty labels are passed, so nothing in this dialog closes it.
			// ConnectionErrorResumeEnd is the paired call that closes the yes/no window.
			AcErrorDialogStack.Request(
				AcMasterDataText.GetText( "TX_ERROR_CONNECTION_TITLE" ),	// titke
				AcMasterDataText.GetText( "TX_ERROR_CONNECTION_TEXT" ),		// text
				null,					// no button and callback
				string.Empty, string.Empty);	// "retry","cancel"
		}
		else
		{
			// YesNoWindowが使用できない場合、トップ画面へ戻す
			Application.LoadLevel("Login");
		}
	}

	public static void ConnectionErrorResumeEnd()
	{
		if ( Singleton<AcYesNoWindow>.Instance != null )
		{
			// ローディング中であれば再開
			if ( AcIndicatorBase<AcActivityIndicator>.IsRunning() && _isBeginConnectionBeginIndicator )
			{
				// Ends the indicator only if it is running and was started by
				// ConnectionErrorResumeBegin. An indicator started by other code keeps running.
				AcIndicatorBase<AcActivityIndicator>.End();
			}
			// The flag is cleared even when nothing was ended, so a second End call leaves the
			// indicator alone.
			_isBeginConnectionBeginIndicator = false;
			Singleton<AcYesNoWindow>.Instance.WindowClose();
		}
		else
		{
			// YesNoWindowが使用できない場合、トップ画面へ戻す
			Application.LoadLevel("Login");
		}
	}

	/// <summary>
	/// ソケット通信クリティカルエラー・強制ログアウトエラー発生時の再開処理
	/// </summary>
	public static void ConnectionCriticalErrorForceLogin( Protocol.CriticalCode aCriticalCode )
	{
		// Logs the code, but the dialog shows the generic connection error for every code.
		LcLogger.Debug( "ConnectionErrorForceLogin() CriticalCode : " + aCriticalCode );

		if ( Singleton<AcYesNoWindow>.Instance != null )
		{
			AcIndicatorBase<AcActivityIndicator>.End();

			// ソケット通信エラー・シーケンスずれ対策
			{
				// Ends the same way as ConnectionErrorForceLogin: the only button clears
				// networking and returns to Login.
				Singleton<AcYesNoWindow>.Instance.OpenYesOnly(
					AcMasterDataText.GetText( "TX_ERROR_CONNECTION_TITLE" ),
					AcMasterDataText.GetText( "TX_ERROR_CONNECTION_TEXT"  ),
					_cbConnectionErrorForceLogin );
			}
		}
		else
		{
			// YesNoWindowが使用できない場合、トップ画面へ戻す
			Application.LoadLevel("Login");
		}
	}

	public static void PreDownloadMapAsset()
	{
		{
			// タイトルロゴ
			string path00 = AcMasterDataText.GetText("PATH_F_TEX_TITLELOGO");
			// The dummy callback discards the loaded object, and nothing here waits for any load
			// to finish.
			LcAssetBundleLoader.Instance.Load(path00, OnPreDownloadAssetCallbackDummy, true);
		}

		{
			// NPC 妖精兵
			string path01 = AcMasterDataText.GetText("PATH_F_NPC_TW_PEOPLE");
			LcAssetBundleLoader.Instance.Load(path01, OnPreDownloadAssetCallbackDummy, true);
		}

		{
			// NPC モデル
			List<AcMasterDataNpcRecord> npcRecords = Singleton<AcMasterDataNpc>.Instance.GetAllRecord();
			string npcBasePath = AcMasterDataText.GetText("PATH_D_NPC_MODEL");
			List<string> npcPrefabNames = new List<string>();
			// npcPrefabNames removes duplicates so NPCs that share a prefab trigger one load.
			// Empty prefab names are skipped.
			foreach (var d in npcRecords)
			{
				string npcPrefabName = d.PrefabName;
				if (string.IsNullOrEmpty(npcPrefabName) || npcPrefabNames.Contains(npcPrefabName))
				{
					continue;
				}

				// 先にロードしておく
				string npcPath = npcBasePath + npcPrefabName + "/" + npcPrefabName;
				// The bundle path is the base path, then the prefab name as a folder, then the
				// prefab name again, for example base + "abc/abc".
				LcAssetBundleLoader.Instance.Load(npcPath, OnPreDownloadAssetCallbackDummy, true);
				npcPrefabNames.Add(npcPrefabName);
			}
		}

		{
			// 初期マップ（世界地図）
			AcMasterDataMapRecord tMapRecord = Singleton<AcMasterDataMap>.Instance.GetRecord((int)MasterDataMap.EMapLocation.World);
			if (tMapRecord != null)
			{
				// Falls back to mp_world00 when the world map record has no prefab name. With no
				// world record, nothing is loaded.
				string WorldMapPrefabName = tMapRecord.PrefabName;		// mp_world
				if (string.IsNullOrEmpty(WorldMapPrefabName))
				{
					WorldMapPrefabName = "mp_world00";
				}

				string path02 = AcMasterDataText.GetText("PATH_D_MAP_WORLD") + WorldMapPrefabName;
				LcAssetBundleLoader.Instance.Load(path02, OnPreDownloadAssetCallbackDummy, true);
			}
		}

		int level = 1;
		{
			// 施設:街

            SingletonDontDestroyGameObject<DataHolderNew>.Instance.TownData.FacilityLevel.TryGetValue((int)MasterDataTown.EFacilityType.Town, out level);
            // The Town facility level from the player's town data chooses the home prefab and is
            // reused for every facility in the loop below.
            AcMasterDataTownRecord townRecord = Singleton<AcMasterDataTown>.Instance.GetRecord((uint)MasterDataTown.EFacilityType.Town);

			string path03 = AcMasterDataText.GetText("PATH_D_MAP_HOME");

			string fileName = AcGameUtility.GetFacilityFileName(townRecord, level);
			if ( string.IsNullOrEmpty(fileName) )
			{
				// When that level has no file, the home map falls back to mp_home00.
				path03 += "mp_home00";
			}
			else
			{
				path03 += fileName;
			}

			LcAssetBundleLoader.Instance.Load(path03, OnPreDownloadAssetCallbackDummy, true);
		}

		{
			// 施設:その他
			string path04 = AcMasterDataText.GetText("PATH_D_TOWN_FACILITY");
			// Each EMapMenu value goes through m_dictMenuFacility. None and Map results are
			// skipped, as are facilities with no record or no file for the town level.
			foreach (EMapMenu menuType in EMapMenu.GetValues(typeof(EMapMenu))) 
			{
				var facility = ConvertMapMenuIdToTownFacilityId(menuType);
				if (facility == MasterDataTown.EFacilityType.None
				||	facility == MasterDataTown.EFacilityType.Map)
				{
					continue;
				}
				AcMasterDataTownRecord record = Singleton<AcMasterDataTown>.Instance.GetRecord((uint)facility);
				if (record == null)
				{
					continue;
				}

				string fileName = AcGameUtility.GetFacilityFileName(record, level);
				if ( string.IsNullOrEmpty(fileName) ) continue;

				LcAssetBundleLoader.Instance.Load( (path04 + fileName), OnPreDownloadAssetCallbackDummy, true);				
			}
		}

	}

	/// <summary>
	/// Empty completion handler passed to every preload; the loaded object is discarded.
	/// </summary>
	private static void OnPreDownloadAssetCallbackDummy(UnityEngine.Object obj)
	{
	}

	/// <summary>
	/// ClearAll runs before Login loads, in the same order as _cbConnectionErrorForceLogin.
	/// </summary>
	public static void ReturnToLoginScene()
	{
		// 通信クラスをクリアする
		LcSingleton<AcNetworkManager>.Instance.ClearAll();

		// ログイン画面へ戻る
		Application.LoadLevel("Login");
	}

	/// <summary>
	/// 言語設定に沿ったテキストを返します。
	/// パラメータが必要な場合は引数に入れてください。
	/// key=>value1,value2,...となります。value=>valueは互換性のため
	/// </summary>
	/// <param name="aKey"></param>
	/// <param name="aArgs"></param>
	/// <returns></returns>
	public static string ConvertText( string aKey, params System.Object[] aArgs )
	{
		string retText = string.Empty;

    	// Without args, the key is localized as it is. With args, aArgs is read as alternating
    	// name and value, so ("TX_X", "value", "12") fills the value placeholder with 12.
    	// i18n.Hash turns the pairs into the lookup that Format uses.
    	if ( LcUtility.IsNullOrEmptyArray( aArgs ) )
		{
			retText = i18n.Inst.Localize(aKey);
		}
		else
		{
			retText = i18n.Inst.Format( aKey, i18n.Hash(aArgs) );
		}

		// Empty or null results are returned unchanged.
		if( string.IsNullOrEmpty( retText ) )
		{
			return retText;
		}
			
		// Text data stores line breaks as the two characters backslash and n. These become real
		// newlines, so A\nB in data displays on two lines.
		return retText.Replace("\\n", "\n");
	}
	

	/// <summary>
	/// URL置き換えを行います
	/// </summary>
	/// <param name="aKey"></param>
	/// <returns></returns>
	public static string ConvertURL( string aKey )
	{
		// The result is the login's base data URL with the text entry for aKey appended. No
		// separator is inserted between them.
		string keyHeader = SingletonDontDestroyGameObject<DataHolderNew>.Instance.LoginData.BaseDataURL;
		
		keyHeader += AcMasterDataText.GetText(aKey);

		return keyHeader;
	}
	
	public static string GetExitReasonSituationTextRanking( Protocol.ResultDungeon aExitReason, int aReasonParam, Protocol.ResultDungeonSituation aExitSituation, int aSituationParam )
	{
		// The situation text gets a trailing newline so the result starts on its own line. The SNS
		// variant below passes it without one.
		return AcGameUtility.ConvertText("TX_DG_RESULT_TEXT_RANKING",
		                                 "state", (AcGameUtility.GetExitSituationText(aExitSituation, aSituationParam) + "\n"),
		                                 "result", AcGameUtility.GetExitReasonText(aExitReason, aReasonParam));
	}
	
	public static string GetExitReasonSituationTextSns( Protocol.ResultDungeon aExitReason, int aReasonParam, Protocol.ResultDungeonSituation aExitSituation, int aSituationParam, 
	                                                   string aHeroName, string aDungeonName, int aFloorNo)
	{
		// Fills hero, dungeon and floor, plus the same situation and reason texts as the ranking
		// variant.
		return AcGameUtility.ConvertText("TX_DG_RESULT_TEXT_SNS",
		                                 "hero", aHeroName,
		                                 "dungeon", aDungeonName,
		                                 "floor", aFloorNo.ToString(),
		                                 "state", AcGameUtility.GetExitSituationText(aExitSituation, aSituationParam),
		                                 "result", AcGameUtility.GetExitReasonText(aExitReason, aReasonParam));
	}
	
	public static string GetExitReasonText( Protocol.ResultDungeon aExitReason, int	aParam )
	{
		switch ( aExitReason )
		{
		case Protocol.ResultDungeon.FLOOR_BOSS: 				return AcGameUtility.ConvertText("TX_DG_RESULT_R000");
		case Protocol.ResultDungeon.ITEM_RETURN_PORTAL: 		return AcGameUtility.ConvertText("TX_DG_RESULT_R010");
		case Protocol.ResultDungeon.ITEM_TIME_BOMB:				return AcGameUtility.ConvertText("TX_DG_RESULT_R020");
		case Protocol.ResultDungeon.ITEM_ENERGY_SOURCE:			return AcGameUtility.ConvertText("TX_DG_RESULT_R030");
		// Monster-death reasons treat aParam as a monster id and insert its name, which is empty
		// if the id is unknown. Other reasons ignore aParam.
		case Protocol.ResultDungeon.DEAD:						return AcGameUtility.ConvertText("TX_DG_RESULT_R040", "monster", AcGameUtility._getMonsterName(aParam));
		case Protocol.ResultDungeon.DEAD_MONSTER_TRAP:			return AcGameUtility.ConvertText("TX_DG_RESULT_R050", "monster", AcGameUtility._getMonsterName(aParam));
		case Protocol.ResultDungeon.DEAD_BOMB_EXPLOSION:		return AcGameUtility.ConvertText("TX_DG_RESULT_R060", "monster", AcGameUtility._getMonsterName(aParam));
		case Protocol.ResultDungeon.DEAD_ENERGY_DRAIN:			return AcGameUtility.ConvertText("TX_DG_RESULT_R070");
		case Protocol.ResultDungeon.WIPEOUT_WITHDRAW_WARP:		return AcGameUtility.ConvertText("TX_DG_RESULT_R080");
		case Protocol.ResultDungeon.WIPEOUT_WITHDRAW:			return AcGameUtility.ConvertText("TX_DG_RESULT_R090");
		case Protocol.ResultDungeon.WIPEOUT_FLOOR_MOVE:			return AcGameUtility.ConvertText("TX_DG_RESULT_R100");
		case Protocol.ResultDungeon.WIPEOUT_GIVE_UP:			return AcGameUtility.ConvertText("TX_DG_RESULT_R110");
		case Protocol.ResultDungeon.WIPEOUT_BACK_TOWN:			return AcGameUtility.ConvertText("TX_DG_RESULT_R120");
		case Protocol.ResultDungeon.WIPEOUT_BACK_HOME:			return AcGameUtility.ConvertText("TX_DG_RESULT_R130");
		case Protocol.ResultDungeon.RANKING_CLOSE:			return AcGameUtility.ConvertText("TX_DG_RESULT_R140");
		case Protocol.ResultDungeon.BOSS_WAIT:			return AcGameUtility.ConvertText("TX_DG_RESULT_R150");
		case Protocol.ResultDungeon.BOSS_RESIGN:			return AcGameUtility.ConvertText("TX_DG_RESULT_R151");
		case Protocol.ResultDungeon.AUTO_SANCTUARY_CONDITION:			return AcGameUtility.ConvertText("TX_DG_RESULT_R152");
		case Protocol.ResultDungeon.DEAD_MONSTER_HIGH:			return AcGameUtility.ConvertText("TX_DG_RESULT_R153", "monster", AcGameUtility._getMonsterName(aParam));
		case Protocol.ResultDungeon.DEAD_BATTLE_HIGH:			return AcGameUtility.ConvertText("TX_DG_RESULT_R154", "monster", AcGameUtility._getMonsterName(aParam));
		case Protocol.ResultDungeon.DEAD_MONSTER_LOW:			return AcGameUtility.ConvertText("TX_DG_RESULT_R155", "monster", AcGameUtility._getMonsterName(aParam));
		case Protocol.ResultDungeon.DEAD_BREAD:			return AcGameUtility.ConvertText("TX_DG_RESULT_R156");
		case Protocol.ResultDungeon.DEAD_GIMMICK_BOMB:			return AcGameUtility.ConvertText("TX_DG_RESULT_R157");
		case Protocol.ResultDungeon.DEAD_GIMMICK_FIRE:			return AcGameUtility.ConvertText("TX_DG_RESULT_R158");
		case Protocol.ResultDungeon.DEAD_GIMMICK_LIFT_UP:			return AcGameUtility.ConvertText("TX_DG_RESULT_R159");
		case Protocol.ResultDungeon.DEAD_GIMMICK_LIFT:			return AcGameUtility.ConvertText("TX_DG_RESULT_R160");
		case Protocol.ResultDungeon.DEAD_GIMMICK_PUSH:			return AcGameUtility.ConvertText("TX_DG_RESULT_R161");
		case Protocol.ResultDungeon.DEAD_SATAN:			return AcGameUtility.ConvertText("TX_DG_RESULT_R162");
		case Protocol.ResultDungeon.DEAD_FALL_CEILING:			return AcGameUtility.ConvertText("TX_DG_RESULT_R163");
		case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_LAVA:			return AcGameUtility.ConvertText("TX_DG_RESULT_R164");
		case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON:			return AcGameUtility.ConvertText("TX_DG_RESULT_R165");
		case Protocol.ResultDungeon.DEAD_GIMMICK_SPURT_POIZON_DRIP:			return AcGameUtility.ConvertText("TX_DG_RESULT_R166");
		case Protocol.ResultDungeon.ESCAPE:			return AcGameUtility.ConvertText("TX_DG_RESULT_R168");
		case Protocol.ResultDungeon.INVALID_PERIOD:			return AcGameUtility.ConvertText("TX_DG_RESULT_R170");
		case Protocol.ResultDungeon.LOSE_HOME:			return AcGameUtility.ConvertText("TX_DG_RESULT_R171");
		case Protocol.ResultDungeon.RESUME_DEAD:			return AcGameUtility.ConvertText("TX_DG_RESULT_R172");
		}
		// Reasons without a case return an empty string.
		return string.Empty;
	}
	
	public static string GetExitSituationText( Protocol.ResultDungeonSituation aExitSituation, int aParam )
	{
		switch ( aExitSituation )
		{
		case Protocol.ResultDungeonSituation.NORMAL:		return AcGameUtility.ConvertText("TX_DG_RESULT_S000");
		case Protocol.ResultDungeonSituation.NEW_RECORD:	return AcGameUtility.ConvertText("TX_DG_RESULT_S010");
		case Protocol.ResultDungeonSituation.TEST_PLAY:		return AcGameUtility.ConvertText("TX_DG_RESULT_S020");
		// The rescue count is passed as an int, and GET_ITEM treats aParam as an item id. Other
		// situations ignore aParam, and unlisted ones return an empty string.
		case Protocol.ResultDungeonSituation.RESCUE_VICTIM:	return AcGameUtility.ConvertText("TX_DG_RESULT_S030", "param", aParam);
		case Protocol.ResultDungeonSituation.TREASURE:		return AcGameUtility.ConvertText("TX_DG_RESULT_S040");
		case Protocol.ResultDungeonSituation.GET_ITEM:		return AcGameUtility.ConvertText("TX_DG_RESULT_S050", "item", AcGameUtility._getItemName(aParam));

		case Protocol.ResultDungeonSituation.MAP_CLEAR:	return AcGameUtility.ConvertText("TX_DG_RESULT_S060");
		case Protocol.ResultDungeonSituation.MAKE_SOUL:	return AcGameUtility.ConvertText("TX_DG_RESULT_S070");
		case Protocol.ResultDungeonSituation.SANCTUARY_T2:	return AcGameUtility.ConvertText("TX_DG_RESULT_S080");
		case Protocol.ResultDungeonSituation.SANCTUARY_TE:	return AcGameUtility.ConvertText("TX_DG_RESULT_S090");
		case Protocol.ResultDungeonSituation.CRYSTAL_HUGE:	return AcGameUtility.ConvertText("TX_DG_RESULT_S100");
		case Protocol.ResultDungeonSituation.STAIR:	return AcGameUtility.ConvertText("TX_DG_RESULT_S110");
		case Protocol.ResultDungeonSituation.MAGIC_SEAL:	return AcGameUtility.ConvertText("TX_DG_RESULT_S120");
		case Protocol.ResultDungeonSituation.BARGAIN_SYOP:	return AcGameUtility.ConvertText("TX_DG_RESULT_S130");
		case Protocol.ResultDungeonSituation.TREASURE_CHEST:	return AcGameUtility.ConvertText("TX_DG_RESULT_S140");
		case Protocol.ResultDungeonSituation.GIVE:	return AcGameUtility.ConvertText("TX_DG_RESULT_S150");
		}

		return string.Empty;
	}

	/// <summary>
	/// 有効期限文字列を返す
	/// </summary>
	/// <param name="aPeriodDate"></param>
	/// <param name="aDate"></param>
	/// <returns></returns>
	public static string ConvertLimitDayText( DateTime aPeriodDate, DateTime aDate )
	{
		// A negative span, where the period is already past, fails both checks and shows the
		// one-hour text.
		TimeSpan dTime = ( aPeriodDate - aDate );

		// 1日以上なら「○日以内」。1日未満なら「○時間以内」、1日未満かつ1時間未満なら「1時間以内」
		// TxID:626100		- "@{time}日以内"
		// TxID:627100		- "@{time}時間以内"
		// TxID:628100		- "1時間以内"
		if ( dTime.TotalDays >= 1 )
		{
			//端数を切り上げ
			int restDays = (int)(dTime.TotalDays) + 1;
			// restDays is the truncated day count plus one, so 1.2 days shows 2.
			return AcGameUtility.ConvertText("TX_MP_MN_626100", "time", restDays.ToString() );
		}
		//1時間未満はキャンペーン終了なので来てはいけない･･･でも。
		else if( dTime.TotalHours >= 1 )
		{
			//小数点は扱わない
			int restHours = (int)(dTime.TotalHours );
			// Hours are truncated, so 3 hours 40 minutes shows 3.
			return AcGameUtility.ConvertText("TX_MP_MN_627100", "time", restHours.ToString() );
		}
		else
		{
			return AcGameUtility.ConvertText("TX_MP_MN_628100" );
		}
	}

	/// <summary>
	/// ミッションテキストを変換して返す
	/// </summary>
	/// <param name="aMission"></param>
	/// <returns></returns>
	public static string ConvertMissionText( Protocol.DailyMissionInfo aMission )
	{
		string retStr = string.Empty;
		// Each mission type fills fixed template names from its params. Unlisted mission types
		// return an empty string.
		AcMasterDataHeroJobRecord	tmpRec;
		//
		switch ( aMission.mission_type )		// NOTIFY: ミッションタイプ番号はジョブ追加・ミッション追加ごとに変更が必要な可能性がある
		{
			// ミッションジョブ指定タイプ
			//	ジョブXをレベルY以上にしよう
			//	ジョブXでレベルYのときに依頼を成功させよう
			//	ジョブXでレベルYのときにボスを倒そう// ----
		case 10:
		case 20:
		case 30:
			{
				// param0 must be a valid job id, because JobName is read from the record.
				tmpRec = AcMasterDataHeroJob.GetRecord( (uint)aMission.param0 );
				retStr = AcGameUtility.ConvertText( aMission.text_key,
					"job", tmpRec.JobName,
					"param0", aMission.param1,
					"param1", aMission.param2 );
			}
			break;
			//	色違いジョブXをレベルY以上にしよう
		case 40:
			{
				tmpRec = AcMasterDataHeroJob.GetRecord( (uint)aMission.param0 );
				// The colour name comes from a text key built from param1, so 3 reads MI_COLOR03.
				string colName = string.Format( "MI_COLOR{0:00}", aMission.param1 );
				string getColor = AcGameUtility.ConvertText( colName );
				retStr = AcGameUtility.ConvertText( aMission.text_key,
					"job", tmpRec.JobName,
					"color", getColor,
					"param0", aMission.param2);
			}
			break;

			// ミッション武器指定タイプ
			//	武器Xをレベルをｙ以上にしよう
			//	武器Xを装備してポイビナを発見しよう// ----
			//	武器Xを使用して宝箱を開けよう
		case 110:
		case 120:
		case 130:
			{
				// The weapon name key comes from param0, so 2 reads MI_WEAPON02. The remaining
				// params fill param0 and param1 in the template.
				string wpnName = string.Format("MI_WEAPON{0:00}", aMission.param0);
				string getWep = AcGameUtility.ConvertText(wpnName);
				retStr = AcGameUtility.ConvertText(aMission.text_key,
					"weapon", getWep,
					"param0", aMission.param1,
					"param1", aMission.param2 );
			}
			break;

			// ミッション採掘タイプ
			//	採掘で入手した鉱石を○個納品しよう
		case 220:
			{
				retStr = AcGameUtility.ConvertText(aMission.text_key );
			}
			break;

			// ミッション色違いタイプ
			//	色違い武器Xを装備してポイビナを発見しよう
		case 240:
			{
				// In this type param0 is the colour index, not a job id, and param1 becomes the
				// template's param0.
				string colName = string.Format("MI_COLOR{0:00}", aMission.param0);
				string getColor =  AcGameUtility.ConvertText(colName);
				retStr = AcGameUtility.ConvertText(aMission.text_key,
					"color", getColor,
					"param0", aMission.param1 );
			}
			break;

			// ミッションタイプフリー
		case 210:		// 公開ダンジョンXで依頼Y成功
		case 230:		// 錬金術XYZを○回転する
		case 250:		// 宴でスタンプが○個以上付く料理を○個納品する
		case 260:		// ジロップが○個溜まる
		case 310:		// デイリーボーナスをXランク以上でクリアしよう
		case 320:		// 地図をクリアしよう
		case 330:		// 全体獲得ゴールドの積算値が○○○○に達する
		case 340:		// 全体討伐数の積算値が○○○○に達する
		case 350:		// 採掘成功回数の累計が○○に達する
			{
				// Free-form types pass all three params straight through under matching names.
				retStr = AcGameUtility.ConvertText(aMission.text_key,
					"param0", aMission.param0,
					"param1", aMission.param1,
					"param2", aMission.param2 );
			}
			break;
		}
		//
		return retStr;
	}

	/// <summary>
	/// モンスター名称が取得できなかったら空文字返却
	/// </summary>
	/// <param name="aMonsterId"></param>
	/// <returns></returns>
	private static string _getMonsterName( int aMonsterId )
	{
		string monsterName = string.Empty;

		// Unknown ids give an empty name, never null.
		AcMasterDataMonsterRecord record = AcMasterDataMonster.GetMonsterData( (uint)aMonsterId );
		if( record != null )
		{
			monsterName	= record.MonsterName;
		}

		return monsterName;
	}

	/// <summary>
	/// ギミック名称のデータが取得できなかったら空文字返却
	/// </summary>
	/// <param name="aGimmickId"></param>
	/// <returns></returns>
	private static string _getGimmickName( int aGimmickId )
	{
		string monsterName = string.Empty;
		
		AcMasterDataGimmickRecord record = AcMasterDataGimmick.GetRecordByDefinedId( (uint) aGimmickId );
		if( record != null )
		{
			monsterName	= record.GimmickName;
		}

		return monsterName;
	}
	
	/// <summary>
	/// アイテム名称のデータが取得できなかったら空文字返却
	/// </summary>
	/// <param name="aItemId"></param>
	/// <returns></returns>
	private static string _getItemName( int aItemId )
	{
		string itemName = string.Empty;

		// Unknown item ids get the same empty-name fallback.
		AcMasterDataItemRecord record = AcMasterDataItem.GetRecord( (uint) aItemId );
		if( record != null )
		{
			itemName	= record.ItemName;
		}
		
		return itemName;
	}


	//	アスタ等の不適切な名前チェック置き換え
	public static bool ReplaceProhibitName( string aText, out string aResult )
	{
		// Names go through ReplaceWordOnce and comments through ReplaceWordAll, both masking with
		// the full-width asterisk. The returned bool and aResult come straight from the prohibit
		// word table.
		return AcMasterDataProhibitWord.ReplaceWordOnce( aText, '＊', out aResult );
	}
	
	//	アスタ等の不適切なコメントチェック置き換え
	public static bool ReplaceProhibitComment( string aText, out string aResult )
	{
		return AcMasterDataProhibitWord.ReplaceWordAll( aText, '＊', out aResult );
	}

#endregion

#region	UI系共通


	public static string GetLanguageIdString( Protocol.LanguageType aLanguage )
	{
		// The enum value is used as the array index, so it must lie within the ten entries of
		// _language_string.
		return _language_string[ (int)aLanguage ];
	}


	/// <summary>
	/// 配列のトゥイーンをまとめて再生する
	/// </summary>
	public static void PlayTweenArray( UITweener[] aTwList, bool aIsPlayForward )
	{
		if ( LcUtility.IsNullOrEmptyArray( aTwList ) )
		{
			return;
		}

		for ( int i = 0; i < aTwList.Length ; i++ )
		{
			// Each tween replays with its own configured delay.
			AcGameUtility._playTween( aTwList[i], aIsPlayForward, aTwList[i].delay );
		}
	}
	
	/// <summary>
	/// トゥイーン単発で再生する
	/// </summary>
	public static void PlayTween( UITweener aTw, bool aIsPlayForward )
	{
		if ( aTw == null )
		{
			return;
		}
		AcGameUtility._playTween( aTw, aIsPlayForward, aTw.delay );
	}
	
	/// <summary>
	/// トゥイーン単発で再生する
	/// </summary>
	public static void PlayTween( UITweener aTw, bool aIsPlayForward, float aDelay )
	{
		if ( aTw == null )
		{
			return;
		}
		AcGameUtility._playTween( aTw, aIsPlayForward, aDelay );
	}

	/// <summary>
	/// トゥイーン再生内部処理用
	/// </summary>
	private static void _playTween( UITweener aTw, bool aIsPlayForward, float aDelay )
	{
		// Enables the tweener and applies aDelay, then plays forward toward to or in reverse
		// toward from.
		aTw.enabled = true;
		aTw.delay = aDelay;

		if ( aIsPlayForward )
		{
			aTw.PlayForward();
		}
		else
		{
			aTw.PlayReverse();
		}
	}

	/// <summary>
	/// UITweener配列の有効無効切り替え
	/// </summary>
	public static void SetTweenListEnabled( bool aIsEnabled, UITweener[] aTweenList )
	{
		if ( LcUtility.IsNullOrEmptyArray( aTweenList ) )
		{
			return;
		}

		for ( int i = 0; i < aTweenList.Length; i++ )
		{
			// Only the component flags change. The GameObjects stay active, unlike with
			// SetTweenGameObjectActive.
			aTweenList[i].enabled = aIsEnabled;
		}
	}


	
	/// <summary>
	/// TweenPositionをコピーする
	/// </summary>
	public static bool CopyTweenPosition( TweenPosition aTwTo, TweenPosition aTwFrom )
	{
		// Shared UITweener settings are copied first. A null on either side returns false with
		// nothing changed.
		if ( !AcGameUtility.CopyTweener( aTwTo, aTwFrom ) )
		{
			return false;
		}

		// from and to are value types, so copying them does not link the two tweens.
		aTwTo.from = aTwFrom.from;
		aTwTo.to = aTwFrom.to;
		
		return true;
	}
	
	/// <summary>
	/// TweenPositionのFromとToのY座標を合わせる
	/// </summary>
	public static bool SetTweenPositionFromToY( TweenPosition aTwPos, float aPosY )
	{
		if ( aTwPos == null )
		{
			return false;
		}
		
		// Only y changes. The x and z of each endpoint are kept, and each copy is written back to
		// the tween.
		Vector3 pos = aTwPos.from;
		pos.y = aPosY;
		aTwPos.from = pos;
		
		pos = aTwPos.to;
		pos.y = aPosY;
		aTwPos.to = pos;

		return true;
	}
	
	/// <summary>
	/// TweenAlphaをコピーする
	/// </summary>
	public static bool CopyTweenAlpha( TweenAlpha aTwTo, TweenAlpha aTwFrom )
	{
		if ( !AcGameUtility.CopyTweener( aTwTo, aTwFrom ) )
		{
			return false;
		}

		aTwTo.from = aTwFrom.from;
		aTwTo.to = aTwFrom.to;
		
		return true;
	}

	/// <summary>
	/// UITweenerクラスの派生クラスをコピーする
	/// </summary>
	public static bool CopyTweener( UITweener aTwTo, UITweener aTwFrom )
	{
		if ( aTwTo == null || aTwFrom == null )
		{
			return false;
		}

		// Only these four settings are copied. from and to are handled by the typed wrappers.
		aTwTo.animationCurve = aTwFrom.animationCurve;
		aTwTo.duration = aTwFrom.duration;
		aTwTo.delay = aTwFrom.delay;
		aTwTo.style = aTwFrom.style;

		return true;
	}

			
	/// <summary>
	/// UITweenのアクティブを設定する
	/// </summary>
	public static void SetTweenGameObjectActive( bool aIsActive, UITweener aTweener )
	{
		if ( aTweener == null )
		{
			return;
		}

		// Sets both the component and its GameObject, so hiding the object also stops the tween.
		aTweener.enabled = aIsActive;
		aTweener.gameObject.SetActive( aIsActive );
	}


	/// <summary>
	/// tween配列のアクティブを設定する
	/// </summary>
	public static void SetTweenGameObjectActive( bool aIsActive, UITweener[] aTweenerList )
	{
		if ( LcUtility.IsNullOrEmptyArray( aTweenerList ) )
		{
			return;
		}

		for ( int i = 0; i < aTweenerList.Length; ++i )
		{
			AcGameUtility.SetTweenGameObjectActive( aIsActive, aTweenerList[i] );
		}
	}



	/// <summary>
	/// UITweenerを配列で再生開始位置から再生する
	/// </summary>
	public static void PlayTweenListBeginning( UITweener[] aTwList, bool aIsForward )
	{
		if ( LcUtility.IsNullOrEmptyArray( aTwList ) )		return;

		for ( int i = 0; i < aTwList.Length; i++ )
		{
			AcGameUtility.PlayTweenBeginning( aTwList[i], aIsForward );
		}
	}
	


	/// <summary>
	/// UITweenerを再生開始位置から再生する
	/// </summary>
	public static void PlayTweenBeginning( UITweener aTw, bool aIsForward = true )
	{
		if ( aTw == null )
		{
			return;
		}
		// The tween stays disabled while it is reset, so no update runs between Reset and Play. It
		// is then re-enabled to run from the start.
		aTw.enabled = false;
		aTw.Reset( aIsForward );
		aTw.Play( aIsForward );
		aTw.enabled = true;
	}

#endregion
	
#region FriendScene

	/// <summary>
	/// フレンド/ギルド取得可能数の取得
	/// </summary>
	/// <param name="aFriendCount">現在のフレンド取得数</param>
	/// <param name="aIsReached">最大に達しているか</param>
	/// <returns></returns>
	public static int GetFriendLimitFollowerCount( int aFriendCount, bool aIsReached )
	{
		// Tier i allows friends below NET_FRIEND_MAX plus FOLLOW_i, and FOLLOWER_i is that tier's
		// follower allowance.
		string[] friendFollowKey = new string[]
		{
			"NET_FRIEND_FOLLOWER_00",
			"NET_FRIEND_FOLLOWER_01",
			"NET_FRIEND_FOLLOWER_02",
			"NET_FRIEND_FOLLOWER_03",
			"NET_FRIEND_FOLLOWER_04",
			"NET_FRIEND_FOLLOWER_05",
		};
		
		string[] friendMaxKey = new string[]
		{
			"NET_FRIEND_FOLLOW_00",
			"NET_FRIEND_FOLLOW_01",
			"NET_FRIEND_FOLLOW_02",
			"NET_FRIEND_FOLLOW_03",
			"NET_FRIEND_FOLLOW_04",
			"NET_FRIEND_FOLLOW_05",
		};
		
		int maxFollowCount = Singleton<AcMasterDataAll>.Instance.GetValue( "NET_FRIEND_MAX" );

		int keyLength = friendMaxKey.Length;

		// Returns the follower allowance of the first tier whose friend limit is above
		// aFriendCount, or the previous tier's allowance when aIsReached. Example: MAX 50, FOLLOW
		// 0/10, FOLLOWER 10/30, and 55 friends: tier 0 (limit 50) fails and tier 1 (limit 60)
		// matches, giving 30, or 10 when reached. Above every tier, FOLLOWER_05 is returned.
		for ( int i = 0; i < keyLength; i++ )
		{
			int followCount = maxFollowCount + Singleton<AcMasterDataAll>.Instance.GetValue( friendMaxKey[ i ] );
			if ( aFriendCount < followCount )
			{
				if ( aIsReached )
				{
					if ( i > 0 )
					{
						return Singleton<AcMasterDataAll>.Instance.GetValue( friendFollowKey[ i - 1 ] );
					}
					else
					{
						return 0;
					}
				}
				else
				{
					return Singleton<AcMasterDataAll>.Instance.GetValue( friendFollowKey[ i ] );
				}
			}
		}
		
		return Singleton<AcMasterDataAll>.Instance.GetValue( friendFollowKey[ friendFollowKey.Length - 1 ] );
	}
	
	
	/// <summary>
	/// フレンド上限数取得
	/// </summary>
	/// <param name="aFollowerCount">現在のフォロワー数</param>
	/// <param name="aIsReached">最大に達しているか</param>
	public static int GetFriendLimitCount( int aFollowerCount, bool aIsReached = true )
	{
		string[] friendFollowKey = new string[]
		{
			"NET_FRIEND_FOLLOWER_00",
			"NET_FRIEND_FOLLOWER_01",
			"NET_FRIEND_FOLLOWER_02",
			"NET_FRIEND_FOLLOWER_03",
			"NET_FRIEND_FOLLOWER_04",
			"NET_FRIEND_FOLLOWER_05",
		};
		
		string[] friendMaxKey = new string[]
		{
			"NET_FRIEND_FOLLOW_00",
			"NET_FRIEND_FOLLOW_01",
			"NET_FRIEND_FOLLOW_02",
			"NET_FRIEND_FOLLOW_03",
			"NET_FRIEND_FOLLOW_04",
			"NET_FRIEND_FOLLOW_05",
		};

		int keyLength = friendFollowKey.Length;

		int maxFriendCount = Singleton<AcMasterDataAll>.Instance.GetValue( "NET_FRIEND_MAX" );

		// Works as the inverse lookup: the first tier whose follower threshold is above
		// aFollowerCount gives NET_FRIEND_MAX plus that tier's FOLLOW bonus. When reached, which
		// is the default, it uses the previous tier's bonus. Example: FOLLOWER 10/30, MAX 50,
		// FOLLOW 0/10, and 20 followers give 50, or 60 when not reached. Above every threshold,
		// MAX plus FOLLOW_05 is returned.
		for ( int i = 0; i < keyLength; i++ )
		{
			int followCount = Singleton<AcMasterDataAll>.Instance.GetValue( friendFollowKey[ i ] );
			if ( aFollowerCount < followCount )
			{
				if ( aIsReached )
				{
					if ( i > 0 )
					{
						return maxFriendCount + Singleton<AcMasterDataAll>.Instance.GetValue( friendMaxKey[ i - 1 ] );
					}
					else
					{
						return maxFriendCount;
					}
				}
				else
				{
					return maxFriendCount + Singleton<AcMasterDataAll>.Instance.GetValue( friendMaxKey[ i ] );
				}
			}
		}
		
		return maxFriendCount + Singleton<AcMasterDataAll>.Instance.GetValue( friendMaxKey[ friendMaxKey.Length - 1 ] );
	}

#endregion
	
#region エブリプレイ参照
	
	/// <summary>
	/// エブリプレイのGUI部分(描画以外)オン・オフ
	/// </summary>
	/// <param name="aIsVisible"></param>
	public static void SetVisibleEveryPlayController( bool aIsVisible  )
	{
		EveryplayRecButtons everyplayContorollerObj = _getEveryPlayComponent();
		
		if ( everyplayContorollerObj == null )
		{
			return;
		}
		
		// Only the component's enabled flag changes. The GameObject stays active.
		everyplayContorollerObj.enabled = aIsVisible;
	}
	
	/// <summary>
	/// エブリプレイのGUI部分(描画以外)のオン・オフを切り替え
	/// </summary>
	public static void SwitchVisibleEveryPlayController()
	{
		EveryplayRecButtons everyplayContorollerObj = _getEveryPlayComponent();
		
		if ( everyplayContorollerObj == null )
		{
			return;
		}
		
		
		everyplayContorollerObj.enabled = (! everyplayContorollerObj.enabled);
	}

	/// <summary>
	/// エブリプレイ用のGameobjectを取得する
	/// </summary>
	/// <returns></returns>
	private static EveryplayRecButtons _getEveryPlayComponent()
	{
		// Searches by name on every call. If the object or its EveryplayRecButtons component is
		// missing, callers do nothing.
		GameObject ev = GameObject.Find("Everyplay");
		if( ev == null )
		{
			return null;
		}
		
		return ev.GetComponent< EveryplayRecButtons >();
	}
#endregion
	
#region QUEST関係
		
	/// <summary>
	/// クエスト報酬のテキストを取得
	/// </summary>
	public static string GetQuestRewardText(AcMasterDataRewardRecord aRecord)
	{
		if (aRecord == null)			return string.Empty;

		// TypeId is cast to the reward enum. Gem, Gold and Stamina show the localized label
		// followed by "x" and the count, and Item shows the item name. An unknown item or reward
		// type gives an empty string.
		MasterDataSequence.ERewardType quest_reward_type = (MasterDataSequence.ERewardType)aRecord.TypeId;
		switch (quest_reward_type)
		{
			case MasterDataSequence.ERewardType.Gem:		return string.Format(AcGameUtility.ConvertText("TX_UI_COMMON_GEM") + "x{0}", aRecord.GemCount);
			case MasterDataSequence.ERewardType.Gold:		return string.Format(AcGameUtility.ConvertText("TX_UI_COMMON_GOLD") + "x{0}", aRecord.GoldCount);
			case MasterDataSequence.ERewardType.Stamina:	return string.Format(AcGameUtility.ConvertText("TX_UI_COMMON_STAMINA") + "x{0}", aRecord.StaminaCount);
			case MasterDataSequence.ERewardType.Item:
				{
					AcMasterDataItemRecord itemRec = AcMasterDataItem.GetRecord(aRecord.ItemId);
					if (itemRec != null)
					{
						return  string.Format("{0}x{1}", itemRec.ItemName, aRecord.ItemCount);
					}
				}
				break;
		}
		return string.Empty;
	}



	/// <summary>
	/// イベントダンジョンが、現在指定の日付（なければ現在時刻）で開催中かどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <returns>開催中の場合は true</returns>
	public static bool IsResumableEvent(AcMasterDataDungeonOriginalTimeTableRecord aRecord)
	{
		// Counts the event as open including extension minutes but not result display days.
		// IsInProgressEvent uses neither, and IsSelectableEvent uses result days only.
		return AcGameUtility.IsResumableEvent(aRecord, Singleton<AcServerTimer>.Instance.GetDate(), true, false);
	}

	/// <summary>
	/// イベントダンジョンが、現在指定の日付（なければ現在時刻）で挑戦進行中または結果精算中かどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <returns>挑戦進行中の場合は true</returns>
	public static bool IsInProgressEvent(AcMasterDataDungeonOriginalTimeTableRecord aRecord)
	{
		return AcGameUtility.IsResumableEvent(aRecord, Singleton<AcServerTimer>.Instance.GetDate(), false, false);
	}

	/// <summary>
	/// イベントダンジョンが、現在指定の日付（なければ現在時刻）で選択可能であるかどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <returns>挑戦進行中の場合は true</returns>
	public static bool IsSelectableEvent(AcMasterDataDungeonOriginalTimeTableRecord aRecord)
	{
		return AcGameUtility.IsResumableEvent(aRecord, Singleton<AcServerTimer>.Instance.GetDate(), false, true);
	}

	/// <summary>
	/// イベントダンジョンが、指定の日付で開催中であるかどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <param name="aDate">指定日付</param>
	/// <param name="aAddExtesionTime"></param>
	/// <param name="aAddResultDispDay"></param>
	/// <returns>開催中の場合は true</returns>
	public static bool IsResumableEvent(AcMasterDataDungeonOriginalTimeTableRecord aRecord, DateTime aDate, bool aAddExtesionTime, bool aAddResultDispDay)
	{
		if (aRecord == null)
		{
			return false;
		}

		double tAddMin = 0;
		double tAddDay = 0;

		// ExtensionTime is applied as minutes and ResultDispDay as days, both added to the end
		// date by the shared overload.
		if(aAddExtesionTime) tAddMin = aRecord.ExtensionTime;
		if(aAddResultDispDay) tAddDay = aRecord.ResultDispDay;

		DateTime startDate;
		// DateTime.TryParse uses the current culture. If either date fails to parse, the event
		// counts as inactive.
		if (!DateTime.TryParse(aRecord.StartDate, out startDate))
		{
			return false;
		}
		DateTime endDate;
		if (!DateTime.TryParse(aRecord.EndDate, out endDate))
		{
			return false;
		}

		//共通関数を使う
		return AcGameUtility.IsResumableEvent(startDate, endDate, aRecord.RepeatDay, aDate, tAddMin, tAddDay);
	}

	public static bool IsResumableEvent(DateTime aStartDate, DateTime aEndDate, uint aRepeatDay, DateTime aDate
		, double aAddExtesionTime, double aAddResultDispDay)
	{
		//結果表示日数日数あり
		if (aAddExtesionTime > 0.0f)
		{
			aEndDate = aEndDate.AddMinutes(aAddExtesionTime);
		}
		if (aAddResultDispDay > 0.0f)
		{
			aEndDate = aEndDate.AddDays(aAddResultDispDay);
		}

		// Whole days since the start decide which repeat day aDate falls on. Partial days are
		// dropped.
		TimeSpan span = aDate - aStartDate;
		int totalDays = span.Days;	// 1Day以下は切り捨て

		//No.1755 repeatdayが0のときはありえないはず
		//だけど、0除算したくないので
		if (aRepeatDay == 0 || totalDays % aRepeatDay != 0)
		{
			// Only days that are a multiple of aRepeatDay after the start count. With repeat 7,
			// day 14 passes and day 15 fails, and repeat 1 accepts every day. Dates before the
			// start give a negative day count; any of them that pass here fail the range check
			// next.
			return false;
		}

		// 1回限り開催 or 開催期間の初日(0h-23h)
		if (aDate < aStartDate || aEndDate < aDate)
		{
			// Dates outside the overall start-to-end range, extensions included, are inactive in
			// every repeat mode.
			return false;
		}

		// 繰り返し開催 且つ 開催期間の初日以外(0h-23h)
		if (aRepeatDay > 1)
		{

			// For repeats, each occurrence lasts from the start time of day to the end time of
			// day. Example: start 10:00, end 12:00, repeat 7: day 14 at 11:00 is 1h into a 2h
			// window and passes, while day 14 at 13:00 is 3h in and fails.
			DateTime repeatStartDate = aStartDate.AddDays(totalDays);
			TimeSpan eventTimeSpan = aStartDate.TimeOfDay;		// 開始時刻
			TimeSpan eventEndTimeSpan = aEndDate.TimeOfDay;	// 終了時刻
			// An end time at or before the start time wraps past midnight. 22:00 to 02:00 is a 4h
			// window, so 01:00 the next morning (3h in) still counts, and equal times give a 24h
			// window. Extension minutes already added to aEndDate also lengthen each occurrence.
			if (eventEndTimeSpan <= eventTimeSpan)
			{
				// 終了時刻が開始時刻より前（または同じ）なら24時間足して時刻をそろえる
				eventEndTimeSpan += new TimeSpan(1, 0, 0, 0);
			}
			eventEndTimeSpan -= eventTimeSpan;					// 開始からどれだけかかるか

			// 繰り返し開催中のイベント開始日時から、今現在の時刻がどれだけ経過しているか
			// 1繰り返しの開催時間をこれが超えていたらダメ
			if (aDate - repeatStartDate > eventEndTimeSpan)
			{
				return false;
			}
		}

		return true;	// すべての条件をクリアしたので有効と判定
	}
		
	/// <summary>
	/// お知らせが現在指定の日付（なければ現在時刻）で開催中かどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <returns>開催中の場合は true</returns>
	public static bool IsAvailableInformation(AcMasterDataInfomationRecord aRecord, DateTime aDate)
	{
		// Information records pass their dates straight in, with no extension or result days.
		return IsResumableEvent(aRecord.StartDate, aRecord.EndDate, aRecord.RepeatDay, aDate, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// お知らせ通知が現在指定の日付（なければ現在時刻）で開催中かどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <returns>開催中の場合は true</returns>
	public static bool IsAvailableInformation(AcMasterDataInfomationWelcomeRecord aRecord, DateTime aDate)
	{
		return IsResumableEvent(aRecord.StartDate, aRecord.EndDate, aRecord.RepeatDay, aDate, 0.0f, 0.0f);
	}
	
	/// <summary>
	/// ガチャが現在指定の日付（なければ現在時刻）で開催中かどうかを調べる
	/// </summary>
	/// <param name="aRecord">調べる対象のレコード</param>
	/// <returns>開催中の場合は true</returns>
	public static bool IsAvailableGacha(AcMasterDataHeroJobGachaRecord aRecord, DateTime aDate)
	{
		DateTime startDate;
		// Gacha dates are parsed from strings and passed in with no extension or result days.
		DateTime.TryParse(aRecord.StartDate, out startDate);
		DateTime endDate;
		DateTime.TryParse(aRecord.EndDate, out endDate);
		return IsResumableEvent(startDate, endDate, aRecord.RepeatDay, aDate, 0.0f, 0.0f);
	}
	
	
	/// <summary>
	/// アイテムをダンジョンが奪われる場合にtrue.(逆は論理的な誤り)
	/// </summary>
	public static bool IsItemLostDungeon( AcMasterDataDungeonOriginalTimeTableRecord aEventDungeonRecord )
	{
		// Rule types 20 and 30 both qualify, and null returns false. IsNoBringingItemDungeon
		// applies the same test.
		if ( aEventDungeonRecord == null )		return false;

		//  指定時刻内のみイベントダンジョン突入可能　ルールタイプ： 20
		//  指定時刻経過時にイベント終了(突入不可)。突入後は結果が精算されない設定　ルールタイプ： 30
		return (aEventDungeonRecord.RuleType == 20 || aEventDungeonRecord.RuleType == 30);
	}
	
	

	/// <summary>
	/// アイテムを持ち込めないイベントダンジョンの場合にtrue.(逆は論理的な誤り)
	/// </summary>
	public static bool IsNoBringingItemDungeon( AcMasterDataDungeonOriginalTimeTableRecord aEventDungeonRecord )
	{
		if ( aEventDungeonRecord == null )		return false;

		//  指定時刻内のみイベントダンジョン突入可能　ルールタイプ： 20
		//  指定時刻経過時にイベント終了(突入不可)。突入後は結果が精算されない設定　ルールタイプ： 30
		return (aEventDungeonRecord.RuleType == 20 || aEventDungeonRecord.RuleType == 30);
	}


	/// <summary>
	/// 文字列で渡されたバージョン情報をintに変換して返す
	/// </summary>
	public static int ConvertVersionStringToInteger( string aVersion )
	{
		// Dot-separated parts are weighted from the right: the last part counts 1, the one before
		// it 100, then 1000, 10000 and so on. "1.2.3" gives 3 + 200 + 1000 = 1203. Parts that fail
		// to parse add 0 but still shift the weights.
		string[] strList = aVersion.Split('.');
		//---
		int strLength = strList.Length;
		if ( strLength == 0 )		return 0;
		// A single part is returned as its own number, or 0 if it is not numeric, as with an empty
		// string.
		if ( strLength == 1 )
		{
			int tNum = 0;
			if ( int.TryParse( strList[0], out tNum ) )
			{
				return tNum;
			}
			else
			{
				return 0;
			}
		}
		//---
		int returnNum = 0;

		int tmpNum = 0;
		if ( int.TryParse( strList[ strLength-1 ], out tmpNum ) )
		{
			returnNum = tmpNum;
		}

		int plusNum = 100;
		for( int i = strLength-2; i >= 0; i-- )
		{
			if ( int.TryParse( strList[i], out tmpNum ) )
			{
				returnNum += tmpNum * plusNum;
			}

			plusNum *= 10;
		}
	
		return returnNum;
	}



	/// <summary>
	/// お問い合わせメールを送る
	/// </summary>
	public static void OpenInquiryMail( string aHelpId )
	{
		string address = AcMasterDataText.GetText("TX_ERROR_INQUIRY_MAIL_ADDRESS");
		string subject = AcMasterDataText.GetText("TX_ERROR_INQUIRY_SUBJECT");
		string body	   = AcMasterDataText.GetText("TX_ERROR_INQUIRY_BODY");
		// Text data stores \r as two characters. Converting them gives CR line breaks in the mail
		// body.
		body = body.Replace("\\r", "\r");

		string deviceModel = SystemInfo.deviceModel;
		string osText = SystemInfo.operatingSystem;

		string gameVersion = AcGameUtility.ExtractGameVersion(NE.Hsp.HSPUnityPlugin.GameVersion);
		// #body in the template is replaced by the device model, the OS, the trimmed game version
		// and the help id, each on its own CRLF-separated line.
		body = body.Replace("#body", string.Format("{0}\r\n{1}\r\n{2}\r\n{3}", deviceModel, osText, gameVersion, aHelpId));

		// Subject and body are percent-encoded so spaces, line breaks and non-ASCII text survive
		// inside the mailto URL. The address is used as it is.
		subject	= Uri.EscapeDataString(subject);	// URLエンコード
		body	= Uri.EscapeDataString(body);		// URLエンコード

		Application.OpenURL( string.Format("mailto:{0}?subject={1}&body={2}", address, subject, body) );
	}

	private static string ExtractGameVersion(string aVersion)
	{
		string version = aVersion;

		// Everything from the first underscore on is dropped, so "1.2.3_45" becomes "1.2.3".
		// Without an underscore the string is unchanged.
		int issueNum = version.IndexOf("_");
		if (issueNum >= 0)
		{
			version = version.Substring(0, issueNum);
		}
		return version;
	}
#endregion

}
