public class Util
{
}
