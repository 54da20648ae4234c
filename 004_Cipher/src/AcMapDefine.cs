/*
 * Turns an EMapMenu value into a text key by using its integer value as an index. Index 0 holds an
 * empty string, and any value past the end of the list also returns an empty string.
 */
using UnityEngine;

public class AcMapDefine : MonoBehaviour
{
	private static string[]	MenuNameList =
	{
		string.Empty,
		"TX_MAP_MENU1000",
		"TX_MAP_MENU1010",
		"TX_MAP_MENU1020",
		"TX_MAP_MENU1030",
		"TX_MAP_MENU1040",
		"TX_MAP_MENU1050",
		"TX_MAP_MENU1060",
		"TX_MAP_MENU1070",
		"TX_MAP_MENU1080",
		"TX_MAP_MENU1090",
		"TX_MAP_MENU1100",
		"TX_MAP_MENU1110",
		"TX_MAP_MENU1120",
		"TX_MAP_MENU1130",
		"TX_MAP_MENU1140",
		"TX_MAP_MENU1150",
		"TX_MAP_MENU1160",
	};

	public static string GetMenuName(EMapMenu aId)
	{
		int	n = (int)aId;
		if (n >= MenuNameList.Length)
		{
			return	string.Empty;
		}
		return	MenuNameList[n];
	}
}
