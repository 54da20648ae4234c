using UnityEngine;

/// <summary>
/// リソースの置き場所 (テキストの表に EResourcePathKey の名前で載っている).
/// </summary>
public static class AcResourcePathList
{
	public static string GetReourcePath( EResourcePathKey aKey )
	{
		return AcMasterDataText.GetText( aKey.ToString() );
	}
}
