public class LcWaitTimer
{
}
