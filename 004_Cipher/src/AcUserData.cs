/*
 * Holds the player's account, character, currency, stamina, storage and position values. Server
 * user info overwrites the fields it carries, leaving others such as the account ID and warehouse
 * size as they were, and job and gender change only when job info is present.
 */
using Protocol;

/// <summary>
/// ユーザー (キャラクター) の状態
/// Gold/Gem は無償分, GoldArt/GemArt は有償分. Total はその合計.
/// </summary>
public class AcUserData
{
	public long UserId;
	public string AccId = string.Empty;
	public string AuthTicket = string.Empty;
	public string ServerIp = string.Empty;
	public string HelpId = string.Empty;
	public string Name = string.Empty;
	public string Comment = string.Empty;
	public uint JobId;
	public GenderType Sex;
	public int ColorId;

	public int Level = 1;
	public int Exp;
	public int Life;
	public int Bread;

	public int Gold;
	public int GoldArt;
	public int Gem;
	public int GemArt;

	public int Stamina;
	public int StaminaMax;
	public int RecoverStaminaSec;
	public int RecoverCoffinStamina;

	public int BagLevel;
	public int BagSize;
	public int WarehouseLevel;
	private int m_warehouseSize;

	/// <summary>
	/// 倉庫の大きさ. サーバーが拡張で知らせるまでは All マスターの WAREHOUSE_DEFAULT (ログインの答えに無い)
	/// </summary>
	public int WarehouseSize
	{
		// Example: a stored 0 with the master loaded returns WAREHOUSE_DEFAULT; a stored 0 before
		// the master is loaded returns 0; any positive stored size is returned as is.
		get { return m_warehouseSize > 0 || !Singleton<AcMasterDataAll>.IsValid ? m_warehouseSize : Singleton<AcMasterDataAll>.Instance.GetValue("WAREHOUSE_DEFAULT"); }
		set { m_warehouseSize = value; }
	}

	public int AreaId;
	public int FloorId;
	public int CurrentStageId;
	public int TotalFloorCount;

	public int TotalGold
	{
		get { return Gold + GoldArt; }
	}

	public int TotalGem
	{
		get { return Gem + GemArt; }
	}

	public void UseStamina(int aStamina)
	{
		// A negative amount raises stamina with no cap at StaminaMax; only the lower bound of 0 is
		// enforced.
		Stamina -= aStamina;
		if (Stamina < 0)
		{
			Stamina = 0;
		}
	}

	/// <summary>
	/// サーバーのユーザー情報を写す
	/// </summary>
	public void ApplyServerData(UserInfo aInfo)
	{
		if (aInfo == null)
		{
			return;
		}
		UserId = aInfo.user_id;
		Name = aInfo.name;
		Level = aInfo.level;
		Exp = aInfo.exp;
		Gold = aInfo.gold;
		GoldArt = aInfo.gold_art;
		Gem = aInfo.gem;
		GemArt = aInfo.gem_art;
		Stamina = aInfo.stamina;
		StaminaMax = aInfo.stamina_max;
		RecoverStaminaSec = aInfo.recover_stamina_sec;
		Comment = aInfo.comment;
		CurrentStageId = aInfo.current_stage_id;
		BagLevel = aInfo.bag_level;
		BagSize = aInfo.bag_max_size;
		if (aInfo.job_info != null)
		{
			JobId = (uint)aInfo.job_info.job_id;
			Sex = aInfo.job_info.gender_type;
		}
	}
}
