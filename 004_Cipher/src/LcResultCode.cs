public class LcResultCode
{
}
