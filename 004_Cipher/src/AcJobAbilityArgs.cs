public class AcJobAbilityArgs
{
}
