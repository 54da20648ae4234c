public class LcRefCounter
{
}
