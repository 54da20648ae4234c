public class AcLoginData
{
}
