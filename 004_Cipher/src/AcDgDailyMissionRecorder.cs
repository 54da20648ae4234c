/// <summary>
/// Counts dungeon actions for daily missions: ability emissions, opened treasures, revives, monster
/// and satan defeats and skill uses per weapon category, and broken blocks per color. Each static
/// method first checks that the singleton exists, returning a default of 0, "0", null or an empty
/// record when it does not. Counters are AcIntStringPair values created in Awake, changed with Add
/// or Set and read through TrueValue, with per-category slots chosen from the floor hero's equipped
/// weapon. ResumeDungeon overwrites the counters from saved values, and
/// GetDungeonDailyMissionRecord packs them all into one protocol record.
/// </summary>
public class AcDgDailyMissionRecorder : Singleton<AcDgDailyMissionRecorder> {
	private AcIntStringPair m_abilityEmitCount;
	private AcIntStringPair m_openTresureCount;
	private AcIntStringPair m_reviveCount;
	/// <summary>
	/// Arrays of 11 slots indexed by the equipped weapon item's Category value.
	/// </summary>
	private AcIntStringPair[] m_defeatMonsterCountListPerWeaponCategory;
	private AcIntStringPair[] m_defeatSatanCountListPerWeaponCategory;
	private AcIntStringPair[] m_useSkillCountListPerWeaponCategory;
	/// <summary>
	/// One slot per color; color aColor is stored in slot aColor - 1.
	/// </summary>
	private AcIntStringPair[] m_blockBreakCountListPerColor;

	/// <summary>
	/// Adds the given count rather than 1, so one call can record several emissions.
	/// </summary>
	public static void EmitAbility(int aAbilityEmitCount) {
		if (!IsValid) {
			return;
		}

		Instance._emitAbility(aAbilityEmitCount);
	}

	public static int GetEmitAbilityCount() {
		if (!IsValid) {
			return 0;
		}

		return Instance.m_abilityEmitCount.TrueValue();
	}

	public static string GetEmitAbilityCountString() {
		if (!IsValid) {
			return "0";
		}

		return GetEmitAbilityCount().ToString();
	}

	public static void OpenTresure() {
		if (!IsValid) {
			return;
		}

		Instance._openTresure();
	}

	public static int GetOpenTresureCount() {
		if (!IsValid) {
			return 0;
		}

		return Instance.m_openTresureCount.TrueValue();
	}

	public static string GetOpenTresureCountString() {
		if (!IsValid) {
			return "0";
		}

		return GetOpenTresureCount().ToString();
	}

	public static void Revive() {
		if (!IsValid) {
			return;
		}

		Instance._revive();
	}

	public static int GetReviveCount() {
		if (!IsValid) {
			return 0;
		}

		return Instance.m_reviveCount.TrueValue();
	}

	public static string GetReviveCountString() {
		if (!IsValid) {
			return "0";
		}

		return GetReviveCount().ToString();
	}

	public static void DefeatMonster() {
		if (!IsValid) {
			return;
		}

		Instance._defeatMonster();
	}

	public static int[] GetDefeatMonsterCountListPerWeaponCategory() {
		if (!IsValid) {
			return null;
		}

		return AcGameUtility.GetTrueValueList(Instance.m_defeatMonsterCountListPerWeaponCategory);
	}

	/// <summary>
	/// Comma-joined form of the per-category array through LcUtility.GetCombinedListDelimiter; the
	/// other CombinedCamma methods follow the same pattern.
	/// </summary>
	public static string GetDefeatMonsterCountListPerWeaponCategoryCombinedCamma() {
		if (!IsValid) {
			return null;
		}

		return LcUtility.GetCombinedListDelimiter(GetDefeatMonsterCountListPerWeaponCategory(), ",", false);
	}

	public static void DefeatSatan() {
		if (!IsValid) {
			return;
		}

		Instance._defeatSatan();
	}

	public static int[] GetDefeatSatanCountListPerWeaponCategory() {
		if (!IsValid) {
			return null;
		}

		return AcGameUtility.GetTrueValueList(Instance.m_defeatSatanCountListPerWeaponCategory);
	}

	public static string GetDefeatSatanCountListPerWeaponCategoryCombinedCamma() {
		if (!IsValid) {
			return null;
		}

		return LcUtility.GetCombinedListDelimiter(GetDefeatSatanCountListPerWeaponCategory(), ",", false);
	}

	public static void UseSkill() {
		if (!IsValid) {
			return;
		}

		Instance._useSkill();
	}

	public static int[] GetUseSkillCountListPerWeaponCategory() {
		if (!IsValid) {
			return null;
		}

		return AcGameUtility.GetTrueValueList(Instance.m_useSkillCountListPerWeaponCategory);
	}

	public static string GetUseSkillCountListPerWeaponCategoryCombinedCamma() {
		if (!IsValid) {
			return null;
		}

		return LcUtility.GetCombinedListDelimiter(GetUseSkillCountListPerWeaponCategory(), ",", false);
	}

	public static void BreakBlock(int aColor) {
		if (!IsValid) {
			return;
		}

		Instance._breakBlock(aColor);
	}

	public static int[] GetBreakBlockCountListPerColor() {
		if (!IsValid) {
			return null;
		}

		return AcGameUtility.GetTrueValueList(Instance.m_blockBreakCountListPerColor);
	}

	public static string GetBreakBlockCountListPerColorCombinedCamma() {
		if (!IsValid) {
			return null;
		}

		return LcUtility.GetCombinedListDelimiter(GetBreakBlockCountListPerColor(), ",", false);
	}

	/// <summary>
	/// Restores counters when a saved dungeon resumes; _copyIntArray decides how missing or shorter
	/// arrays are handled.
	/// </summary>
	public static void ResumeDungeon(int aAbilityEmitCount, int aOpenTresureCount, int aReviveCount, int[] aDefeatMonsterCountListPerWeaponCategory, int[] aDefeatSatanCountListPerWeaponCategory, int[] aUseSkillCountListPerWeaponCategory, int[] aBlockBreakCountListPerColor) {
		if (!IsValid) {
			return;
		}

		Instance._resumeDungeon(aAbilityEmitCount, aOpenTresureCount, aReviveCount, aDefeatMonsterCountListPerWeaponCategory, aDefeatSatanCountListPerWeaponCategory, aUseSkillCountListPerWeaponCategory, aBlockBreakCountListPerColor);
	}

	public static Protocol.DungeonDailyMissionRecord GetDungeonDailyMissionRecord() {
		if (!IsValid) {
			return new Protocol.DungeonDailyMissionRecord();
		}

		// Array arguments come from the static getters, which convert each slot through TrueValue.
		return AcDgUtility.GetDungeonDailyMissionRecord(Instance.m_abilityEmitCount.TrueValue(), Instance.m_openTresureCount.TrueValue(), Instance.m_reviveCount.TrueValue(), GetDefeatMonsterCountListPerWeaponCategory(), GetDefeatSatanCountListPerWeaponCategory(), GetUseSkillCountListPerWeaponCategory(), GetBreakBlockCountListPerColor());
	}

	protected override void Awake() {
		base.Awake();

		this.m_abilityEmitCount = new AcIntStringPair(0);
		this.m_openTresureCount = new AcIntStringPair(0);
		this.m_reviveCount = new AcIntStringPair(0);
		// The arrays are created first, and then every slot is set to 0 through _resetIntArray.
		this.m_defeatMonsterCountListPerWeaponCategory = AcIntStringPair.InstantiateArray(11);
		this.m_defeatSatanCountListPerWeaponCategory = AcIntStringPair.InstantiateArray(11);
		this.m_useSkillCountListPerWeaponCategory = AcIntStringPair.InstantiateArray(11);
		this.m_blockBreakCountListPerColor = AcIntStringPair.InstantiateArray(AcDgDefine.MAX_COLOR);

		this._resetIntArray(ref this.m_defeatMonsterCountListPerWeaponCategory, 0);
		this._resetIntArray(ref this.m_defeatSatanCountListPerWeaponCategory, 0);
		this._resetIntArray(ref this.m_useSkillCountListPerWeaponCategory, 0);
		this._resetIntArray(ref this.m_blockBreakCountListPerColor, 0);
	}

	private void _resetIntArray(ref AcIntStringPair[] aArray, int aValue) {
		if (LcUtility.IsNullOrEmptyArray(aArray)) {
			return;
		}
		for (int i = 0; i < aArray.Length; i++) {
			aArray[i].Set(aValue);
		}
	}

	private void _emitAbility(int aAbilityEmitCount) {
		this.m_abilityEmitCount.Add(aAbilityEmitCount);
	}

	private void _openTresure() {
		this.m_openTresureCount.Add(1);
	}

	private void _revive() {
		this.m_reviveCount.Add(1);
	}

	private void _defeatMonster() {
		this._addCountPerWeaponCategory(1, ref this.m_defeatMonsterCountListPerWeaponCategory);
	}

	private void _defeatSatan() {
		this._addCountPerWeaponCategory(1, ref this.m_defeatSatanCountListPerWeaponCategory);
	}

	private void _useSkill() {
		this._addCountPerWeaponCategory(1, ref this.m_useSkillCountListPerWeaponCategory);
	}

	private void _addCountPerWeaponCategory(int aAdd, ref AcIntStringPair[] aRecordList) {
		// Non-positive amounts are ignored, so these counts never decrease through this path.
		if (aAdd <= 0) {
			return;
		}

		if (LcUtility.IsNullOrEmptyArray(aRecordList)) {
			return;
		}

		// A category outside 0 to 10 is dropped to match the 11 slots; a missing hero, weapon or
		// item record yields 0, so such actions count in slot 0.
		var weaponCategory = this._getWeaponCategory();
		if (!LcUtility.IsRange(weaponCategory, 0, 10)) {
			return;
		}

		aRecordList[weaponCategory].Add(aAdd);
	}

	private void _breakBlock(int aColor) {
		// Colors are 1-based: color 1 goes to slot 0, and a color outside 1 to MAX_COLOR is
		// ignored.
		if (!LcUtility.IsRange(aColor, 1, AcDgDefine.MAX_COLOR)) {
			return;
		}

		this.m_blockBreakCountListPerColor[aColor - 1].Add(1);
	}

	/// <summary>
	/// Walks from the hero to the equipped weapon and then its item record, returning 0 at the
	/// first null link.
	/// </summary>
	private int _getWeaponCategory() {
		var floorHero = AcDgHero.FloorHero;
		if (floorHero == null) {
			return 0;
		}

		var weaponItemOwn = floorHero.EquipWeaponItemOwnLink;
		if (weaponItemOwn == null) {
			return 0;
		}

		var itemRecordLink = weaponItemOwn.ItemRecordLink;
		if (itemRecordLink == null) {
			return 0;
		}

		return (int)itemRecordLink.Category;
	}

	private void _resumeDungeon(int aAbilityEmitCount, int aOpenTresureCount, int aReviveCount, int[] aDefeatMonsterCountListPerWeaponCategory, int[] aDefeatSatanCountListPerWeaponCategory, int[] aUseSkillCountListPerWeaponCategory, int[] aBlockBreakCountListPerColor) {
		this.m_abilityEmitCount.Set(aAbilityEmitCount);
		this.m_openTresureCount.Set(aOpenTresureCount);
		this.m_reviveCount.Set(aReviveCount);
		this._copyIntArray(aDefeatMonsterCountListPerWeaponCategory, ref this.m_defeatMonsterCountListPerWeaponCategory);
		this._copyIntArray(aDefeatSatanCountListPerWeaponCategory, ref this.m_defeatSatanCountListPerWeaponCategory);
		this._copyIntArray(aUseSkillCountListPerWeaponCategory, ref this.m_useSkillCountListPerWeaponCategory);
		this._copyIntArray(aBlockBreakCountListPerColor, ref this.m_blockBreakCountListPerColor);
	}

	/// <summary>
	/// Copies only the overlapping length: 8 saved values into 11 slots set slots 0 to 7 and leave
	/// 8 to 10 unchanged. A null or empty source, logged as an old save version, leaves the
	/// destination untouched.
	/// </summary>
	private void _copyIntArray(int[] aSourceList, ref AcIntStringPair[] aDestList) {
		if (LcUtility.IsNullOrEmptyArray(aSourceList)) {
			LcLogger.Debug("save version old.");
			return;
		}
		if (LcUtility.IsNullOrEmptyArray(aDestList)) {
			LcLogger.Debug("dest list not initialized.");
			return;
		}

		var copyLength = aSourceList.Length < aDestList.Length ? aSourceList.Length : aDestList.Length;
		for (int i = 0; i < copyLength; i++) {
			aDestList[i].Set(aSourceList[i]);
		}
	}

	private string _listCatCamma(int[] aList) {
		if (LcUtility.IsNullOrEmptyArray(aList)) {
			return string.Empty;
		}

		string listString = string.Empty;
		for (int i = 0; i < aList.Length; i++) {
			listString += aList[i].ToString() + (i == aList.Length - 1? string.Empty : ",");
		}

		return listString;
	}
}
