/// <summary>
/// マップに流れるお知らせ一つ分 (ID, 残り秒数, 文)
/// </summary>
public class FlowingInfo
{
	public int id;
	public int rest_second;
	public string info_text = string.Empty;
}
