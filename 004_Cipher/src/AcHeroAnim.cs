/*
 * Drives the body held as child 0 of this object. Clips are looked up by EHeroAnim in the body's
 * AcHeroAnimType list and played on its Animation. Facing is a Y rotation of the body, and
 * visibility switches every renderer underneath. The body's components are cached lazily, and
 * Reset re-reads them, so it must be called after the child is swapped for the cache and facing to
 * follow the new body.
 */
using System.Collections;
using UnityEngine;

/// <summary>
/// 主人公の入れ物 (AcHeroFactory が作る親) に付き、子 0 の体のアニメーション・向き・表示を扱う
/// </summary>
public class AcHeroAnim : MonoBehaviour
{
	/// <summary>
	/// Cached from child 0. It stays null when there is no child or the body lacks the component,
	/// and then play calls do nothing.
	/// </summary>
	private Animation m_anim = null;
	private AcHeroAnimType m_animType = null;
	private bool m_isDirRight = true;

	/// <summary>
	/// 体のアニメーション
	/// </summary>
	public Animation Anim
	{
		get
		{
			// The lookup is lazy, so calls made before the body is attached retry on each access
			// until the body appears.
			if (m_anim == null)
			{
				_findBody();
			}
			return m_anim;
		}
	}

	/// <summary>
	/// 体を付け替えた後に呼ぶ: 新しい体を拾い直して向きを合わせる
	/// </summary>
	public void Reset()
	{
		_findBody();
		_applyDir();
	}

	public void PlayAnim(EHeroAnim aAnim, float aFadeTime = 0.0f)
	{
		string name = _getClipName(aAnim);
		if (Anim == null || string.IsNullOrEmpty(name))
		{
			return;
		}
		// A positive fade blends from the current clip with CrossFade; zero or a negative value
		// cuts straight to the clip.
		if (aFadeTime > 0.0f)
		{
			Anim.CrossFade(name, aFadeTime);
		}
		else
		{
			Anim.Play(name);
		}
	}

	/// <summary>
	/// クリップの長さ (無ければ 0)
	/// </summary>
	public float GetAnimationLength(EHeroAnim aAnim)
	{
		string name = _getClipName(aAnim);
		if (Anim == null || string.IsNullOrEmpty(name))
		{
			return 0.0f;
		}
		AnimationClip clip = Anim.GetClip(name);
		return clip != null ? clip.length : 0.0f;
	}

	public void SetDirRight()
	{
		m_isDirRight = true;
		_applyDir();
	}

	public void SetDirLeft()
	{
		m_isDirRight = false;
		_applyDir();
	}

	public void TurnDirRight()
	{
		SetDirRight();
	}

	public void TurnDirLeft()
	{
		SetDirLeft();
	}

	public IEnumerator SetHeroVisible()
	{
		_setRendererEnabled(true);
		yield return null;
	}

	public IEnumerator SetHeroInvisible()
	{
		_setRendererEnabled(false);
		yield return null;
	}

	private void _findBody()
	{
		if (transform.childCount == 0)
		{
			m_anim = null;
			m_animType = null;
			return;
		}
		Transform body = transform.GetChild(0);
		m_anim = body.GetComponent<Animation>();
		m_animType = body.GetComponent<AcHeroAnimType>();
	}

	private string _getClipName(EHeroAnim aAnim)
	{
		if (m_animType == null)
		{
			_findBody();
		}
		if (m_animType == null)
		{
			return null;
		}
		// The first entry with a matching Id wins. An id with no entry yields null, which PlayAnim
		// treats as nothing to play and GetAnimationLength as length 0.
		AcHeroAnimItem item = m_animType.AnimationNameList.Find(elm => elm.Id == aAnim);
		return item != null ? item.Name : null;
	}

	// 左右は体の向き (Y 軸 0 度が右, 180 度が左)
	private void _applyDir()
	{
		if (transform.childCount == 0)
		{
			return;
		}
		// The facing flag is kept even when there is no child, so the next Reset applies it to the
		// newly attached body.
		transform.GetChild(0).localRotation = Quaternion.Euler(0.0f, m_isDirRight ? 0.0f : 180.0f, 0.0f);
	}

	private void _setRendererEnabled(bool aEnabled)
	{
		// Passing true includes inactive children, so renderers on disabled objects are switched
		// too.
		foreach (Renderer renderer in GetComponentsInChildren<Renderer>(true))
		{
			renderer.enabled = aEnabled;
		}
	}
}
