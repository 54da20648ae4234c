/// <summary>
/// アビリティとして付ける職業
/// </summary>
public class AcAbilityInfo
{
	public AcJobInfo Ability;
}
