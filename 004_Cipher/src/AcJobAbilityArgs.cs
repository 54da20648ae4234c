/// <summary>
/// アビリティの効果値 (種別ごとに int / float の使う場所が決まっている)
/// </summary>
public class AcJobAbilityArgs
{
	public int ParamInt00;
	public int ParamInt01;
	public float ParamFloat00;
	public float ParamFloat01;

	public void Clear()
	{
		ParamInt00 = 0;
		ParamInt01 = 0;
		ParamFloat00 = 0.0f;
		ParamFloat01 = 0.0f;
	}
}
