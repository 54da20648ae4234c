public class AcDungeonOption
{
}
