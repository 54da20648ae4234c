public class AcCipherKey
{
}
