/*
 * Static helpers used across the code: null-or-empty checks, clamping and range checks, shuffling,
 * joining and splitting text, GameObject and Transform handling, and mapping positions between
 * cameras. Most helpers return quietly or give an empty result on null input rather than throwing.
 * The empty checks and IsRange are extension methods.
 */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

/// <summary>
/// 共通の小さな処理 (空判定, 範囲, Transform の親子, 文字列の連結と分割 ...)
/// 空判定は拡張メソッドとしても呼べる.
/// </summary>
public static class LcUtility
{
	//---------------------------------
	// 空判定
	//---------------------------------

	public static bool IsNullOrEmpty<T>(this ICollection<T> aCollection)
	{
		return aCollection == null || aCollection.Count == 0;
	}

	public static bool IsNullOrEmptyArray<T>(this T[] aArray)
	{
		return aArray == null || aArray.Length == 0;
	}

	public static bool IsNullOrEmptyList<T>(this ICollection<T> aList)
	{
		return aList == null || aList.Count == 0;
	}

	public static bool IsNullOrEmptyDictionary<TKey, TValue>(this IDictionary<TKey, TValue> aDictionary)
	{
		return aDictionary == null || aDictionary.Count == 0;
	}

	//---------------------------------
	// 値・範囲
	//---------------------------------

	public static T ClampValue<T>(T aValue, T aMin, T aMax) where T : IComparable<T>
	{
		// Works for any IComparable type: ClampValue(7, 0, 5) returns 5 and ClampValue(-2, 0, 5)
		// returns 0.
		if (aValue.CompareTo(aMin) < 0)
		{
			return aMin;
		}
		if (aValue.CompareTo(aMax) > 0)
		{
			return aMax;
		}
		return aValue;
	}

	// uint の値に int の定数の範囲を渡せるように (型の推論では uint と int が揃わない)
	public static uint ClampValue(uint aValue, uint aMin, uint aMax)
	{
		return ClampValue<uint>(aValue, aMin, aMax);
	}

	/// <summary>
	/// aMin 以上 aMax 以下か
	/// </summary>
	public static bool IsRange(this int aValue, int aMin, int aMax)
	{
		return aMin <= aValue && aValue <= aMax;
	}

	/// <summary>
	/// 範囲を越えたら反対の端へ回す
	/// </summary>
	public static int LimitLoopIndex(int aMin, int aMax, int aIndex)
	{
		// There is no modulo wrap: with the range 0..4, both 5 and 7 give 0, and -1 gives 4.
		if (aIndex > aMax)
		{
			return aMin;
		}
		if (aIndex < aMin)
		{
			return aMax;
		}
		return aIndex;
	}

	/// <summary>
	/// 並びをランダムに入れ替える (aRandom が null なら UnityEngine.Random)
	/// </summary>
	public static void Shuffle<T>(IList<T> aList, System.Random aRandom)
	{
		if (aList == null)
		{
			return;
		}
		// Fisher–Yates: each position from the end swaps with a random index at or before it. The
		// int overload of Range excludes its max, hence i + 1, and a seeded aRandom gives a
		// repeatable order.
		for (int i = aList.Count - 1; i > 0; --i)
		{
			int j = aRandom != null ? aRandom.Next(i + 1) : UnityEngine.Random.Range(0, i + 1);
			T tmp = aList[i];
			aList[i] = aList[j];
			aList[j] = tmp;
		}
	}

	//---------------------------------
	// 文字列
	//---------------------------------

	public static string AppendStringList(string[] aStringList, string aSeparator)
	{
		if (aStringList == null)
		{
			return string.Empty;
		}
		// An empty array gives an empty string.
		return string.Join(aSeparator, aStringList);
	}

	/// <summary>
	/// 要素を区切り文字でつなぐ (aIsAddLastDelimiter なら末尾にも付ける). null は空文字.
	/// </summary>
	public static string GetCombinedListDelimiter<T>(IList<T> aList, string aDelimiter, bool aIsAddLastDelimiter)
	{
		if (aList == null)
		{
			return string.Empty;
		}
		StringBuilder sb = new StringBuilder();
		for (int i = 0; i < aList.Count; ++i)
		{
			sb.Append(aList[i]);
			// [1, 2, 3] with a comma gives 1,2,3, or 1,2,3, with aIsAddLastDelimiter set; an empty
			// list gives an empty string.
			if (i < aList.Count - 1 || aIsAddLastDelimiter)
			{
				sb.Append(aDelimiter);
			}
		}
		return sb.ToString();
	}

	/// <summary>
	/// テキストを行ごとに区切り文字で分ける. 空行と aCommentPrefix で始まる行は飛ばす.
	/// </summary>
	public static List<string[]> SplitFileToTokenList(string aText, char[] aDelimiter, string aCommentPrefix = null)
	{
		List<string[]> result = new List<string[]>();
		if (string.IsNullOrEmpty(aText))
		{
			return result;
		}
		string[] lines = aText.Split('\n');
		foreach (string rawLine in lines)
		{
			// Trimming \r handles CRLF text; a line of spaces has nonzero length and is kept.
			string line = rawLine.TrimEnd('\r');
			if (line.Length == 0)
			{
				continue;
			}
			if (!string.IsNullOrEmpty(aCommentPrefix) && line.StartsWith(aCommentPrefix))
			{
				continue;
			}
			// Split keeps empty fields, so a,,b split on commas gives three tokens.
			result.Add(line.Split(aDelimiter));
		}
		return result;
	}

	//---------------------------------
	// GameObject / Transform
	//---------------------------------

	public static void DestroyGameObject(GameObject aGameObject)
	{
		if (aGameObject != null)
		{
			UnityEngine.Object.Destroy(aGameObject);
		}
	}

	public static void DestroyGameObjectList(List<GameObject> aList)
	{
		if (aList == null)
		{
			return;
		}
		foreach (GameObject go in aList)
		{
			DestroyGameObject(go);
		}
		// The list is emptied after destroying, so it holds no destroyed entries.
		aList.Clear();
	}

	public static void SetGameObjectActiveArray(bool aIsActive, GameObject[] aArray)
	{
		if (aArray == null)
		{
			return;
		}
		foreach (GameObject go in aArray)
		{
			if (go != null)
			{
				go.SetActive(aIsActive);
			}
		}
	}

	public static void SetColliderEnabledArray(bool aIsEnabled, Collider[] aArray)
	{
		if (aArray == null)
		{
			return;
		}
		foreach (Collider col in aArray)
		{
			if (col != null)
			{
				col.enabled = aIsEnabled;
			}
		}
	}

	public static void SetColliderEnabledParams(bool aIsEnabled, params Collider[] aArray)
	{
		SetColliderEnabledArray(aIsEnabled, aArray);
	}

	public static void ChangeLayerRecursivly(GameObject aGameObject, int aLayer)
	{
		if (aGameObject == null)
		{
			return;
		}
		aGameObject.layer = aLayer;
		Transform tf = aGameObject.transform;
		// Visits every descendant, depth first.
		for (int i = 0; i < tf.childCount; ++i)
		{
			ChangeLayerRecursivly(tf.GetChild(i).gameObject, aLayer);
		}
	}

	/// <summary>
	/// 子孫から名前の一致する Transform を探す (無ければ null)
	/// </summary>
	public static Transform GetGameObjectTransform(Transform aRoot, string aName)
	{
		if (aRoot == null)
		{
			return null;
		}
		for (int i = 0; i < aRoot.childCount; ++i)
		{
			Transform child = aRoot.GetChild(i);
			// Each child is checked and then searched before the next sibling, so a match deep
			// under an earlier child wins; aRoot itself is never compared.
			if (child.name == aName)
			{
				return child;
			}
			Transform found = GetGameObjectTransform(child, aName);
			if (found != null)
			{
				return found;
			}
		}
		return null;
	}

	public static bool IsExistsAnimation(Animation aAnimation, string aName)
	{
		return aAnimation != null && aAnimation.GetClip(aName) != null;
	}

	/// <summary>
	/// 親を付け替えて、ローカルの位置・拡縮・回転を決める (省略時は原点・等倍・無回転)
	/// </summary>
	public static void SetTransformParent(Transform aChild, Transform aParent)
	{
		SetTransformParent(aChild, aParent, Vector3.zero, Vector3.one, Quaternion.identity);
	}

	public static void SetTransformParent(Transform aChild, Transform aParent, Vector3 aLocalPosition, Vector3 aLocalScale, Quaternion aLocalRotation)
	{
		if (aChild == null)
		{
			return;
		}
		// worldPositionStays false keeps the local values, which the lines below then overwrite.
		aChild.SetParent(aParent, false);
		aChild.localPosition = aLocalPosition;
		aChild.localScale = aLocalScale;
		aChild.localRotation = aLocalRotation;
	}

	/// <summary>
	/// ワールド座標に置いてから、その位置のまま親を付け替える
	/// </summary>
	public static void SetTransformParentAfterGlobalPositioned(Transform aChild, Transform aParent, Vector3 aPosition)
	{
		if (aChild == null)
		{
			return;
		}
		aChild.position = aPosition;
		// worldPositionStays true keeps the world position just set, changing the local values to
		// fit the new parent.
		aChild.SetParent(aParent, true);
	}

	//---------------------------------
	// カメラ間の座標変換
	//---------------------------------

	/// <summary>
	/// aFrom に映る位置を、aTo (UI) の同じ画面位置のワールド座標にする (z は 0)
	/// </summary>
	public static Vector3 ConvertOtherCameraPosition(Vector3 aPosition, Camera aFrom, Camera aTo)
	{
		// The screen point's z, its depth from aFrom, is used as the distance in front of aTo
		// before z is reset to 0.
		Vector3 pos = aTo.ScreenToWorldPoint(aFrom.WorldToScreenPoint(aPosition));
		pos.z = 0.0f;
		return pos;
	}

	/// <summary>
	/// ビューポート座標を介して変換する (z はそのまま)
	/// </summary>
	public static Vector3 ConvertOtherCameraPositionView(Vector3 aPosition, Camera aFrom, Camera aTo)
	{
		// The viewport z is the depth from aFrom and becomes the depth in front of aTo.
		return aTo.ViewportToWorldPoint(aFrom.WorldToViewportPoint(aPosition));
	}
}
