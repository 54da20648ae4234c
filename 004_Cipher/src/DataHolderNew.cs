/*
 * Creates each game data object once as a field of a singleton that survives scene changes, so
 * scenes share these instances; the warehouse is the one part held as a component on the same
 * object.
 */
using UnityEngine;

/// <summary>
/// シーンをまたいで持ち回るゲームデータの入れ物
/// </summary>
public class DataHolderNew : SingletonDontDestroyGameObject<DataHolderNew>
{
	public AcUserData UserData = new AcUserData();
	public AcJobData JobData = new AcJobData();
	public AcMapData MapData = new AcMapData();
	public AcMapDataManager MapDataManager = new AcMapDataManager();
	public AcLoginData LoginData = new AcLoginData();
	public AcOptionData OptionData = new AcOptionData();
	public AcStartData StartData = new AcStartData();
	public AcTownData TownData = new AcTownData();
	public AcDungeonOption DungeonOption = new AcDungeonOption();
	public AcHeroMessageData HeroMessageData = new AcHeroMessageData();
	public AcDailyMissionData MissionData = new AcDailyMissionData();
	public AcItemInventory ItemInventory = new AcItemInventory();
	public AcSceneChangeOption SceneChangeOption = null;

	// 倉庫は通信をコルーチンで待つのでコンポーネントとして持つ
	public AcItemWarehouse Warehouse;

	protected override void Awake()
	{
		base.Awake();
		// Reuses an AcItemWarehouse already on the object and adds one only when none is found, so
		// Awake never adds a second one.
		Warehouse = gameObject.GetComponent<AcItemWarehouse>();
		if (Warehouse == null)
		{
			Warehouse = gameObject.AddComponent<AcItemWarehouse>();
		}
	}
}
