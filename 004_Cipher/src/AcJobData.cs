public class AcJobData
{
}
