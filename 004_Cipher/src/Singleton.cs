/*
 * Keeps one static instance per type T. The first object to Awake registers itself, and Instance
 * otherwise searches the scene and caches the result. OnDestroy clears the cache only for the
 * cached object.
 */
using UnityEngine;

/// <summary>
/// シーンに一つだけ置くコンポーネントのシングルトン基底
/// Instance はシーンに置かれたコンポーネントを探して返す (無ければ null).
/// </summary>
public class Singleton<T> : MonoBehaviour where T : MonoBehaviour
{
	public static T instance;

	public static T Instance
	{
		get
		{
			if (instance == null)
			{
				instance = (T)FindObjectOfType(typeof(T));
			}
			return instance;
		}
	}

	public static bool IsValid
	{
		get { return Instance != null; }
	}

	protected virtual void Awake()
	{
		if (instance == null)
		{
			instance = this as T;
		}
	}

	protected virtual void OnDestroy()
	{
		if (instance == this)
		{
			instance = null;
		}
	}
}
