public class LcThreadWork
{
}
