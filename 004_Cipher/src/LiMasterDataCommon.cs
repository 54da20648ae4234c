/*
 * Adds a restart reload to the readiness check inherited from LiIsReady.
 */
using UnityEngine;

using Protocol;

public interface LiMasterDataCommon : LiIsReady
{
	/// <summary>
	/// 再起動時のマスタデータ更新.
	/// </summary>
	void RestartReloadAsync();
}
