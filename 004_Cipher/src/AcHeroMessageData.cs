public class AcHeroMessageData
{
}
