/// <summary>
/// アセットバンドル1件の情報。サーバー上のファイル名、中のアセット名、バージョン
/// </summary>
public class LcAssetBundleInfo
{
	public string FileName { get; private set; }
	public string AssetName { get; private set; }
	public int Version { get; private set; }
	public int Common { get; private set; }
	public int Depend { get; private set; }

	/// <summary>
	/// Values are set only here, and the private setters keep them read-only elsewhere;
	/// LcAssetBundleReqInfo copies all five through this constructor.
	/// </summary>
	public LcAssetBundleInfo(string aFileName, string aAssetName, int aVersion, int aCommon, int aDepend)
	{
		FileName = aFileName;
		AssetName = aAssetName;
		Version = aVersion;
		Common = aCommon;
		Depend = aDepend;
	}
}
