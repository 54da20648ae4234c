/*
 * Keeps one persistent instance per T. Instance finds an existing object or creates a GameObject
 * named after T. Awake destroys later duplicates and marks the survivor DontDestroyOnLoad.
 */
using UnityEngine;

/// <summary>
/// シーンをまたいで一つだけ残るコンポーネントのシングルトン基底
/// Awake で重複したものは破棄し、残したものは DontDestroyOnLoad にする.
/// シーンに無ければ Instance が GameObject を作って持たせる.
/// </summary>
public class SingletonDontDestroyGameObject<T> : MonoBehaviour where T : MonoBehaviour
{
	private static T m_instance;

	public static T Instance
	{
		get
		{
			if (m_instance == null)
			{
				m_instance = (T)FindObjectOfType(typeof(T));
				if (m_instance == null)
				{
					// AddComponent runs the new component's Awake at once, which registers it
					// before this assignment stores the same object.
					m_instance = new GameObject(typeof(T).Name).AddComponent<T>();
				}
			}
			return m_instance;
		}
	}

	public static bool IsValid
	{
		get
		{
			// Unlike Instance, this only searches and never creates an object.
			if (m_instance == null)
			{
				m_instance = (T)FindObjectOfType(typeof(T));
			}
			return m_instance != null;
		}
	}

	protected virtual void Awake()
	{
		// 重複対策: 先にいるものを残す
		if (m_instance != null && m_instance != this)
		{
			Destroy(gameObject);
			return;
		}
		m_instance = this as T;
		DontDestroyOnLoad(gameObject);
	}

	protected virtual void OnDestroy()
	{
		if (m_instance == this)
		{
			m_instance = null;
		}
	}
}
