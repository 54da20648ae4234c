/*
 * Login state; Load fills it from the save data through AcSaveData.LoadLogin.
 */
using System;

/// <summary>
/// ログインの状態 (ログイン経路はセーブデータに持つ)
/// </summary>
public class AcLoginData
{
	public string BaseDataURL = string.Empty;
	public ELOGIN_TYPE LoginType = ELOGIN_TYPE.GUEST;
	// ログインボーナスを最後に確かめた日時
	public DateTime RewardCheckTime = DateTime.MinValue;

	public void Load()
	{
		AcSaveData.LoadLogin(this);
	}
}
