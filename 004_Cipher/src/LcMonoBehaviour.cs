using UnityEngine;

/// <summary>
/// Unity のイベントを _onAwake / _onStart / _onUpdate / _onDestroy に回す MonoBehaviour 基底
/// </summary>
public class LcMonoBehaviour : MonoBehaviour
{
	private void Awake()
	{
		_onAwake();
	}

	private void Start()
	{
		_onStart();
	}

	private void Update()
	{
		_onUpdate();
	}

	private void OnDestroy()
	{
		_onDestroy();
	}

	protected virtual void _onAwake() { }
	protected virtual void _onStart() { }
	protected virtual void _onUpdate() { }
	protected virtual void _onDestroy() { }
}
