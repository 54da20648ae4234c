/*
 * Fades a black renderer seen through its own camera. FadeIn lowers the alpha from 1 to 0 over
 * duration seconds and then hides both the renderer and the camera. FadeOut raises the alpha from
 * 0 to 1 and leaves them on, covering the screen. Each fade sends OnTransitionStart first and
 * OnTransitionComplete at the end to components on the same GameObject.
 */
using System.Collections;
using UnityEngine;

public class AcTransitionFade : MonoBehaviour
{
	public Camera transitionCamera;

	public float duration = 1f;

	private void Awake()
	{
		Resize();
	}

	private void Start()
	{
	}

	private void OnEnable()
	{
		base.renderer.enabled = true;
		transitionCamera.enabled = true;
		// Enabling shows fully opaque black at once, before any fade runs.
		base.renderer.material.color = new Color(0f, 0f, 0f, 1f);
	}

	public void FadeIn()
	{
		SendMessage("OnTransitionStart", SendMessageOptions.DontRequireReceiver);
		StartCoroutine(CoroutineFadeIn());
	}

	private IEnumerator CoroutineFadeIn()
	{
		base.renderer.enabled = true;
		base.renderer.material.color = new Color(0f, 0f, 0f, 1f);
		float t = Time.time;
		transitionCamera.enabled = true;
		// Time.time is scaled time, so a time scale of 0 stalls the fade.
		while (Time.time - t < duration)
		{
			// The coroutine yields before updating, so the first frame shows the starting color.
			// With a duration of 1 and 0.25 s elapsed, the alpha becomes 0.75.
			yield return 0;
			float a = 1f - (Time.time - t) / duration;
			base.renderer.material.color = new Color(0f, 0f, 0f, a);
		}
		// Once the fade ends, the renderer and camera are turned off so nothing more draws.
		base.renderer.enabled = false;
		transitionCamera.enabled = false;
		SendMessage("OnTransitionComplete", SendMessageOptions.DontRequireReceiver);
	}

	public void FadeOut()
	{
		SendMessage("OnTransitionStart", SendMessageOptions.DontRequireReceiver);
		StartCoroutine(CoroutineFadeOut());
	}

	private IEnumerator CoroutineFadeOut()
	{
		base.renderer.enabled = true;
		base.renderer.material.color = new Color(0f, 0f, 0f, 0f);
		float t = Time.time;
		transitionCamera.enabled = true;
		while (Time.time - t < duration)
		{
			yield return 0;
			// With a duration of 1 and 0.25 s elapsed, the alpha is 0.25. The renderer and camera
			// stay enabled afterwards.
			float a = (Time.time - t) / duration;
			base.renderer.material.color = new Color(0f, 0f, 0f, a);
		}
		SendMessage("OnTransitionComplete", SendMessageOptions.DontRequireReceiver);
	}

	public void Resize()
	{
		Camera component = transitionCamera;
		// pixelWidth and pixelHeight are ints, so the ratio is taken in floats: 1920/1080 gives
		// about 1.78, and the scale is never below 1.1.
		float num = Mathf.Max((float)component.pixelWidth / (float)component.pixelHeight, 1.1f);
		base.transform.localScale = new Vector3(num, num, num);
	}
}
