public class LcBezier
{
}
