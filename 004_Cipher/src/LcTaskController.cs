public class LcTaskController
{
}
