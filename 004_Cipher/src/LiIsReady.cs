/// <summary>
/// Polled rather than awaited, so it must be cheap and have no side effects.
/// </summary>
public interface LiIsReady
{
	/// <summary>
	/// 準備完了しているかのチェック.
	/// </summary>
	bool IsReady();
}
