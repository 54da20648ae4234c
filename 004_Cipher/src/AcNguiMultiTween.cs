using UnityEngine;
using System.Collections.Generic;

/// <summary>
/// 複数の UITweener をまとめて動かす
/// </summary>
public class AcNguiMultiTween : MonoBehaviour
{
	[SerializeField] private List<UITweener>	m_tweenList = new List<UITweener>();

	public void AddTween(UITweener aTween)
	{
		m_tweenList.Add(aTween);
	}

	/// <summary>
	/// aIsReset: 最初の値にする, aIsEnabled: 動かす
	/// </summary>
	public void Initialize(bool aIsReset, bool aIsEnabled)
	{
		foreach (UITweener tween in m_tweenList)
		{
			if (aIsReset)
			{
				tween.Reset(true);
			}
			tween.enabled = aIsEnabled;
		}
	}

	/// <summary>
	/// aIsForward: 向き, aIsReset: 最初から, aIsEnabled: 動かす
	/// </summary>
	public void Play(bool aIsForward, bool aIsReset, bool aIsEnabled)
	{
		foreach (UITweener tween in m_tweenList)
		{
			if (aIsReset)
			{
				tween.Reset(aIsForward);
			}
			if (aIsEnabled)
			{
				tween.Play(aIsForward);
			}
		}
	}

	/// <summary>
	/// 動きを止める (aIsReset: 最初の値に戻す)
	/// </summary>
	public void SetIsEnabled(bool aIsEnabled, bool aIsReset = false)
	{
		foreach (UITweener tween in m_tweenList)
		{
			if (aIsReset)
			{
				tween.Reset(true);
			}
			tween.enabled = aIsEnabled;
		}
	}
}
