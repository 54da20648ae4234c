public class AcSceneChangeOption
{
}
