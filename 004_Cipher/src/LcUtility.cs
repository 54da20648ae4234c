public class LcUtility
{
}
