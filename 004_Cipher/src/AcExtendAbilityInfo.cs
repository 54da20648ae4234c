public class AcExtendAbilityInfo
{
}
