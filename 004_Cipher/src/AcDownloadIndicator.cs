/// <summary>
/// アセットバンドルのダウンロード中インジケーター (すぐ出す)
/// </summary>
public class AcDownloadIndicator : AcIndicatorBase<AcDownloadIndicator>
{
	protected override EResourcePathKey LwfPathKey
	{
		get { return EResourcePathKey.PATH_F_CMN_DOWNLOAD_INDICATOR; }
	}

	/// <summary>
	/// Returns a wait of zero seconds to the base indicator class.
	/// </summary>
	protected override float WaitTime
	{
		get { return 0.0f; }
	}
}
