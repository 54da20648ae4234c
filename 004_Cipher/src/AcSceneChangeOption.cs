/// <summary>
/// 次のシーンに入る時の演出指定
/// </summary>
public class AcSceneChangeOption
{
	public MasterDataSequence.EMoveType MoveType;
}
