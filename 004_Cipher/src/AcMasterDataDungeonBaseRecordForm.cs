/*
 * Describes one floor form inside a dungeon record: width, height, colour count, a type and that
 * type's ratio. It provides the range checks used when a record is validated, and text output for
 * logging rejected records.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class AcMasterDataDungeonBaseRecordForm
{
	public uint Width;
	public uint Height;
	public uint ColorNum;
	public uint Type;
	public float TypeRatio;

	/// <summary>
	/// Type starts at 0, which IsValidateType rejects, but the parser always sets Type when it
	/// creates a form.
	/// </summary>
	public AcMasterDataDungeonBaseRecordForm()
	{
		this.Width = 1;
		this.Height = 1;
		this.ColorNum = 1;
		this.Type = 0;
		this.TypeRatio = 0.0f;
	}

	public string Plot()
	{
		return LcUtility.AppendStringList(new string[]{
			this.Width.ToString(),
			this.Height.ToString(),
			this.ColorNum.ToString(),
			this.Type.ToString(),
			this.TypeRatio.ToString(),
		}
		,
		" : ");
	}

	/// <summary>
	/// Each form's text is followed by " : ", so a non-empty result ends with the separator. A null
	/// or empty list gives an empty string.
	/// </summary>
	public static string PlotList(List<AcMasterDataDungeonBaseRecordForm> aList)
	{
		if (LcUtility.IsNullOrEmptyList<AcMasterDataDungeonBaseRecordForm>(aList))
		{
			return string.Empty;
		}

		string result = string.Empty;
		foreach (AcMasterDataDungeonBaseRecordForm form in aList)
		{
			result += form.Plot();
			result += " : ";
		}
		return result;
	}

	public bool IsValidate()
	{
		if (!IsValidateWidth(this.Width))
		{
			Debug.LogError("Width");
			return false;
		}
		if (!IsValidateHeight(this.Height))
		{
			Debug.LogError("Height");
			return false;
		}
		if (!IsValidateColorNum(this.ColorNum))
		{
			Debug.LogError("ColorNum");
			return false;
		}
		if (!IsValidateType(this.Type))
		{
			Debug.LogError("Type");
			return false;
		}
		if (!IsValidateTypeRatio(this.TypeRatio))
		{
			Debug.LogError("Ratio");
			return false;
		}
		return true;
	}

	public static bool IsValidateWidth(uint aWidth)
	{
		if (aWidth <= 0) return false;
		if (aWidth > 999999999) return false;
		return true;
	}

	public static bool IsValidateHeight(uint aHeight)
	{
		if (aHeight <= 0) return false;
		if (aHeight > 999999999) return false;
		return true;
	}

	public static bool IsValidateColorNum(uint aColorNum)
	{
		if (aColorNum <= 0) return false;
		if (aColorNum > 999999999) return false;
		return true;
	}

	public static bool IsValidateType(uint aType)
	{
		return (aType != 0) ? true : false;
	}

	/// <summary>
	/// The negated comparisons make NaN fail, because both comparisons are false for NaN. Accepts 0
	/// through 1 inclusive: 0.5 passes and 1.2 fails.
	/// </summary>
	public static bool IsValidateTypeRatio(float aTypeRatio)
	{
		if (!(0 <= aTypeRatio)) return false;
		if (!(aTypeRatio <= 1)) return false;
		return true;
	}

	/// <summary>
	/// Fails on a null or empty list, and otherwise at the first invalid form, so each dungeon
	/// record needs at least one valid form.
	/// </summary>
	public static bool IsValidateList(List<AcMasterDataDungeonBaseRecordForm> aList)
	{
		if (LcUtility.IsNullOrEmptyList(aList))
		{
			return false;
		}
		foreach (AcMasterDataDungeonBaseRecordForm form in aList)
		{
			if (!form.IsValidate()) { return false; }
		}
		return true;
	}

}
