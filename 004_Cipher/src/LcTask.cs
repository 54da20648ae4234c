/// <summary>
/// LcTaskController に登録する処理一つ分: ID, 開始時処理 (無くてよい), 毎フレーム処理
/// </summary>
public class LcTask
{
	public delegate ETaskResultCode DgReturnTaskResultCode();
	public delegate ETaskResultCode DgUpdateReturnTaskResultCode(float aDeltaTime);

	public int TaskId { get; private set; }
	public DgReturnTaskResultCode OnStart { get; private set; }
	public DgUpdateReturnTaskResultCode OnUpdate { get; private set; }

	/// <summary>
	/// With no start step, the controller calls OnUpdate from the first frame.
	/// </summary>
	public LcTask(int aTaskId, DgUpdateReturnTaskResultCode aOnUpdate)
		: this(aTaskId, null, aOnUpdate)
	{
	}

	/// <summary>
	/// aOnStart may be null; if aOnUpdate is null, the controller treats the task as having
	/// returned NEXT.
	/// </summary>
	public LcTask(int aTaskId, DgReturnTaskResultCode aOnStart, DgUpdateReturnTaskResultCode aOnUpdate)
	{
		TaskId = aTaskId;
		OnStart = aOnStart;
		OnUpdate = aOnUpdate;
	}
}
