public class AcOptionData
{
}
