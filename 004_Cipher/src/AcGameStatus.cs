/*
 * Sets the time scale on every wake; only the instance the singleton holds also rescales the
 * resolution toward a 640x960 reference, turns off multi-touch, enables save encryption and
 * survives scene loads.
 */
using UnityEngine;

public class AcGameStatus : Singleton<AcGameStatus>
{
	[SerializeField] private int ScreenHeight = 960;
	[SerializeField] private int ScreenWidth = 640;
	[SerializeField] private float DefaultTimeScale = 1.0f;
	[HideInInspector] public float HeightRate = 1.0f;
	[HideInInspector] public float WidthRate = 1.0f;

	protected override void Awake()
	{
		base.Awake();

		Time.timeScale = DefaultTimeScale;

		if (Singleton<AcGameStatus>.Instance == this)
		{
			// 縦
			float aspect = HeightRate = (float) ScreenHeight / Screen.height;

			// 横(基準より大きい方に合わせる)
			WidthRate = (float) ScreenWidth / Screen.width;
			// The larger rate makes one side match its reference and the other exceed it; e.g. a
			// 1280x2560 screen gives rates 0.5 and 0.375, so the resolution becomes 640x1280.
			if (WidthRate > aspect)
			{
				aspect = WidthRate;
			}

			int screenWidth = (int) (Screen.width * aspect);
			int screenHeight = (int) (Screen.height * aspect);

			Screen.SetResolution(screenWidth, screenHeight, true);

			// マルチタッチ無効
			Input.multiTouchEnabled = false;

			// セーブデータ暗号化可
			AcSaveData.EnableEncryption();

			DontDestroyOnLoad(gameObject);
		}
	}
}
