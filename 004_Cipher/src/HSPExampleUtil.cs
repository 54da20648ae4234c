/*
 * Builds the text blocks that the example screens append to their result areas.
 */
using UnityEngine;

public class HSPExampleUtil
{
	public static string GetDisplayHSPResult(HSPResult result)
	{
		if (result != null)
		{
			// The x specifier prints integer codes in lowercase hex, so 255 shows as ff; a null
			// result yields an empty string.
			return string.Format(">>>> Result\n[Code] : {0:x}\n[DetailCode] : {1:x}\n[Message] : {2}\n\n", result.GetCode(), result.GetDetailCode(), result.GetMessage());
		}
		return string.Empty;
	}
	
	public static string GetDisplayCallbackResult(string name, object value, bool isChild = false)
	{
		// Null values produce nothing, so absent fields drop out; isChild indents both lines with
		// a tab.
		if(value != null)
		{
			if(isChild)
			{
				return string.Format("\t[{0}]\n\t{1}\n", name, value.ToString());
			}
			else
			{
				return string.Format("[{0}]\n{1}\n", name, value.ToString());
			}
		}
		return string.Empty;
	}
	
	public static string GetDisplayConfiguration()
	{
		string temp = ">>>> Configuration\n";
		temp += string.Format("[Log level] : {0}\n", HSPConfiguration.LogLevel);
		temp += string.Format("[Launching zone] : {0}\n", HSPConfiguration.LaunchingZone);
		temp += string.Format("[Launching address] : {0}\n", HSPConfiguration.LaunchingAddress);
		temp += string.Format("[Market code] : {0}\n", HSPConfiguration.MarketCode);
		
		return temp; 
	}
}
