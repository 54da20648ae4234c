/*
 * Logs an error when T is missing from the scene but still returns null.
 */
using UnityEngine;

/// <summary>
/// シーンに必ず置かれていなければならないシングルトン
/// 無いまま Instance を引くとエラーを出す.
/// </summary>
public class SingletonSceneRequire<T> : Singleton<T> where T : MonoBehaviour
{
	/// <summary>
	/// This hides the base property, so calls made through Singleton&lt;T&gt;.Instance log nothing.
	/// </summary>
	public static new T Instance
	{
		get
		{
			T inst = Singleton<T>.Instance;
			if (inst == null)
			{
				Debug.LogError(typeof(T).Name + " is required in this scene.");
			}
			return inst;
		}
	}
}
