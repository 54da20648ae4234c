public class AcAssignCheckAttribute : System.Attribute
{
}
