public class LcThreadPool
{
}
