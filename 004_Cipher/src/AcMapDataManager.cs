public class AcMapDataManager
{
}
