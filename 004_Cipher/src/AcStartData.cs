/*
 * Holds which scene to start in and the map position for it, and saves both through AcSaveData
 * whenever a Set method changes them. Each Set method returns early when nothing would change, so
 * repeated calls do not rewrite the save.
 */
using System;

[Serializable]
public class AcStartData
{
	public EStartSceneID NextSceneId;
	public AcMapData MapData = new AcMapData();

	public string NextSceneName
	{
		get
		{
			// The list is indexed by the enum's integer value, so its order must follow
			// EStartSceneID.
			string[] nameList = { "Map", "Town", "Dungeon", "Map" };
			return nameList[(int)NextSceneId];
		}
	}

	public void SetToStartDefault()
	{
		if (NextSceneId == EStartSceneID.SSID_DEFAULT)
			return;

		NextSceneId = EStartSceneID.SSID_DEFAULT;
		Save();
	}

	public void SetToStartDungeon()
	{
		if (NextSceneId == EStartSceneID.SSID_DUNGEON && MapData.DungeonId == SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData.DungeonId)
			return;

		NextSceneId = EStartSceneID.SSID_DUNGEON;
		MapData = SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData;
		Save();
	}

	public void SetToStartWorldSelect()
	{
		if (NextSceneId == EStartSceneID.SSID_MAP && MapData.Level == AcMapData.ELevel.MAP)
		{
			return;
		}

		NextSceneId = EStartSceneID.SSID_MAP;
		MapData = SingletonDontDestroyGameObject<DataHolderNew>.Instance.MapData;
		MapData.Level = AcMapData.ELevel.MAP;
		Save();
	}

	// セーブファイルから再読み込み
	public void Load()
	{
		NextSceneId = (EStartSceneID)AcSaveData.LoadStartScene();

		int[] _data = AcSaveData.LoadStartMapData();
		if (_data != null && 0 < _data.Length)
		{
			MapData.MapId = _data[0];
			MapData.StageId = _data[2];
			MapData.DungeonId = _data[3];
			MapData.Level = (AcMapData.ELevel)_data[4];

			if (_data.Length > 5)
			{
				MapData.EventId = _data[5];
			}
		}
	}

	// セーブファイルへの書き込み
	private void Save()
	{
		AcSaveData.SaveStartScene((int)NextSceneId);

		// The array holds MapId, a placeholder 0 that Load skips, StageId, DungeonId, Level and
		// EventId; Load always reads indices 0, 2, 3 and 4, and reads index 5 only when it is
		// present.
		int[] _data = new int[] { MapData.MapId, 0, MapData.StageId, MapData.DungeonId, (int)MapData.Level, MapData.EventId };
		AcSaveData.SaveStartMapData(_data);
	}
}
