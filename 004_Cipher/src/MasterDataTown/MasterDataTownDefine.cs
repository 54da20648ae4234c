/*
 * Maps town master Ids to facility kinds; None aliases NONE, sharing value 0.
 */
namespace MasterDataTown
{
	/// <summary>
	/// 街の施設 (街マスターの Id)
	/// </summary>
	public enum EFacilityType
	{
		NONE = 0,
		None = NONE,
		Map = 1,
		Gacha = 2,
		GeneralShop = 3,
		Blacksmith = 4,
		Pub = 5,
		Church = 6,
		Park = 7,
		EventD = 8,
		Pot = 9,
		Town = 10,
	}
}
