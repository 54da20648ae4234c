public class AcJobInfo
{
}
