/// <summary>
/// マスターデータのレコードの基底クラス
/// </summary>
public class AiDataRecord
{
}
