namespace HelpDefine
{
	//-------------------------------------------------------------------------
	/// <summary>
	/// ヘルプのインデックス (マスターの IndexId の値)
	/// </summary>
	public enum EHelpIndex
	{
	}

	//-------------------------------------------------------------------------
	/// <summary>
	/// ヘルプの表示形式 (マスターの TypeId の値)
	/// </summary>
	public enum EHelpType
	{
		HLP_TYPE_LWF = 1,
		HLP_TYPE_IMAGE,
		HLP_TYPE_TEXT,
		HLP_TYPE_TEXT_LONG,
	}
}

//-------------------------------------------------------------------------
/// <summary>
/// マップから開くヘルプの ID (マスター Help の Id)
/// </summary>
public enum HELP_ID
{
	ID_80410_MAP_ROULETTE = 80410,
	ID_80430_MAP_SAME_STAGE = 80430,
	ID_80440_MAP_RETURN_OF_THE_DEAD = 80440,
}
