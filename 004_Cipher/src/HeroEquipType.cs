/// <summary>
/// 主人公の装備の種別 (マスター Item の Type)
/// </summary>
public enum HeroEquipType
{
	EQUIP_COMMON_WEAPON = 1000,
	EQUIP_COMMON_SHEILD = 2000,
}
