/// <summary>
/// States that UpdateSimpleSequence returns, next to a separate begin method.
/// </summary>
public enum ESimpleSequenceState
{
	NONE = 0,
	RUNNING = 1,
	COMPLETE = 2,
	ERROR = 3,
}

public interface LiSimpleSequence
{
	void BeginSimpleSequence();

	ESimpleSequenceState UpdateSimpleSequence();
}
