public class AcUserData
{
}
