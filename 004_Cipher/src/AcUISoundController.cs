public class AcUISoundController
{
}
