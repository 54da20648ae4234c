public class AcIosCommonPlugin
{
}
