/// <summary>
/// 通信・読み込み中のインジケーター (少し待ってから出す)
/// </summary>
public class AcActivityIndicator : AcIndicatorBase<AcActivityIndicator>
{
	/// <summary>
	/// Delay in seconds returned through WaitTime to the AcIndicatorBase base; changing it alters
	/// the indicator's wait.
	/// </summary>
	private const float WAIT_TIME = 0.5f;

	protected override EResourcePathKey LwfPathKey
	{
		get { return EResourcePathKey.PATH_F_CMN_LOAD_INDICATOR; }
	}

	protected override float WaitTime
	{
		get { return WAIT_TIME; }
	}
}
