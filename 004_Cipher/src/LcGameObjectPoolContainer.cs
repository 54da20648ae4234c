public class LcGameObjectPoolContainer
{
}
