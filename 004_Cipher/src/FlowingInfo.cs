public class FlowingInfo
{
}
