/// <summary>
/// アビリティ (付け足す職業とそのレベル)
/// </summary>
public class AbilityData
{
	public uint JobId;
	public int Level;
}
