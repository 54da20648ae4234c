public class AcIntStringPair
{
}
