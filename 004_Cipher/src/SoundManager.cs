public class SoundManager
{
}
