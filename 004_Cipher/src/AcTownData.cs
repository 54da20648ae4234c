public class AcTownData
{
}
