/*
 * Works out where the current floor's NPCs stand and stores those slots in the NPC manager's
 * NpcPoints array. It also remembers a hero position and a camera center for later use. Either
 * _setupNpcPosition or _setupNpcPositionDirect fills m_heroPos and m_centerPos from the floor's
 * NPC list. SetupEventPosition then moves the floor hero and the camera to those stored values, so
 * it must run after one of the two setups. Both setups count NPCs whose Position is 0 as bosses
 * and the rest as mobs, and both keep index 0 of the point array as an unused placeholder.
 */
using UnityEngine;
using System;
using System.Linq;
using System.Collections.Generic;

public class AcDgNpcPosition : LcSingleton<AcDgNpcPosition>
{
	/// <summary>
	/// Camera target read by SetupEventPosition; it keeps its earlier value when a setup returns
	/// early, and the boss-only branch of the direct setup never sets it.
	/// </summary>
	private Vector3			m_centerPos;
	private Vector3			m_heroPos;



	//----------------------------------------------------
	// Static Function
	//----------------------------------------------------
	/// <summary>
	/// Npcの配置位置を決定.
	/// </summary>
	public static void SetupNpcPosition(
		Vector3		aHeroPos
		)
	{
		LcSingleton<AcDgNpcPosition>.Instance._setupNpcPosition(aHeroPos);
	}
	/// <summary>
	/// イベント初期位置を設定.
	/// </summary>
	public static void SetupEventPosition()
	{
		LcSingleton<AcDgNpcPosition>.Instance._setupEventPosition();
	}
	/// <summary>
	/// Npcの配置位置を決定.
	/// NpcをAcDgNpcManagerにて配置しない場合用.
	/// </summary>
	public static void SetupNpcPositionDirect(
		Vector3		aHeroPos
		)
	{
		LcSingleton<AcDgNpcPosition>.Instance._setupNpcPositionDirect(aHeroPos);
	}



	//----------------------------------------------------
	// Function
	//----------------------------------------------------
	/// <summary>
	/// 現在のフロアに存在しているNPCに応じて、chibi位置決定.
	/// </summary>
	private void _setupNpcPosition(
		Vector3		aHeroPos
		)
	{
		List<Vector3>	pointList = new List<Vector3>();
		NpcDefine.LcNpcInfo[]	floorNpc = Singleton<AcDgNpcManager>.Instance.GetFloorNpc(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.FloorId);
		// An empty floor leaves NpcPoints and both stored positions untouched.
		if (LcUtility.IsNullOrEmptyArray<NpcDefine.LcNpcInfo>(floorNpc))
		{
			return;
		}
		
		// カメラ、Heroの位置を決定
		m_centerPos = new Vector3(0, aHeroPos.y, aHeroPos.z);
		pointList.Add(Vector3.zero);	// not use index0
		
		int		bossNpcCount = floorNpc.Count(elm=>{
			return elm.Position == 0;
		});
		if (floorNpc.Length == 1 && bossNpcCount == 1) {
			// 残り1mの時ボスのみ対策
			Singleton<AcDgNpcManager>.Instance.NpcPoints	= pointList.ToArray();
			m_heroPos		= new Vector3(0, aHeroPos.y, aHeroPos.z);
			return;
		}
		
		// Makes indices 1..12 valid so the fixed slots 6 and 7 and the mob slots can be assigned.
		for (int i = 0; i < 12; i++) {
			pointList.Add(Vector3.zero);
		}
		
		// Slots 6 and 7 are placed from the hero's x, while the mob slots below ignore it.
		pointList[6] = new Vector3(aHeroPos.x-6, aHeroPos.y, aHeroPos.z);
		
		pointList[7] = new Vector3(aHeroPos.x-1, aHeroPos.y-8, aHeroPos.z);
		
		int		mobNpcCount = floorNpc.Length - bossNpcCount;
		int		dispCount = mobNpcCount + 2;
		float	dispBaseX = dispCount/2.0f;
		for (int i = 0; i < mobNpcCount; i++) {
			// Mobs fill from index 1, after the placeholder, and skip the fixed slots 6 and 7; with
			// 3 mobs dispCount is 5, dispBaseX is 2.5, and mobs sit at x = -2.5, -1.5, -0.5.
			pointList[(i < 5) ? (i+1) : (i+3)] = new Vector3(i-dispBaseX, aHeroPos.y, aHeroPos.z);
		}
		
		Singleton<AcDgNpcManager>.Instance.NpcPoints	= pointList.ToArray();
		// The hero stands at x = dispBaseX, so with 3 mobs it sits at 2.5, three units right of
		// the last mob at -0.5.
		m_heroPos		= new Vector3(dispBaseX, aHeroPos.y, aHeroPos.z);
	}
	/// <summary>
	/// 現在のフロアに存在しているNPCに応じて、イベント初期位置決定.
	/// </summary>
	private void _setupEventPosition()
	{
		// AcDgFloorHeroを移動させた事に注意
		AcDgFloorHero		floorHero = AcDgHero.FloorHero;
		if (floorHero != null)
		{
			// Without a floor hero, only the camera is moved.
			floorHero.transform.position	= m_heroPos;
		}
		
		// カメラ位置決定
		Singleton<AcDgCameraTarget>.Instance.SetPosition(m_centerPos);
	}
	/// <summary>
	/// Npcの配置位置を決定.
	/// NpcをAcDgNpcManagerにて配置しない場合用.
	/// </summary>
	private void _setupNpcPositionDirect(
		Vector3		aHeroPos
		)
	{
		NpcDefine.LcNpcInfo[]	floorNpc = Singleton<AcDgNpcManager>.Instance.GetFloorNpc(SingletonDontDestroyGameObject<DataHolderNew>.Instance.UserData.FloorId);
		if (LcUtility.IsNullOrEmptyArray<NpcDefine.LcNpcInfo>(floorNpc))
		{
			return;
		}
		
		List<Vector3>	pointList = new List<Vector3>();
		// The placeholder sits 1000 units below, and any NPC whose Position is 0 reads this entry
		// in the camera pass below.
		pointList.Add(new Vector3(0, -1000f, 0));	// not use index0
		
		int		bossNpcCount = floorNpc.Count(elm=>{
			return elm.Position == 0;
		});
		if (floorNpc.Length == 1 && bossNpcCount == 1) {
			// 残り1mの時ボスのみ対策
			Singleton<AcDgNpcManager>.Instance.NpcPoints	= pointList.ToArray();
			// A lone boss keeps the caller's hero position and leaves m_centerPos as it was.
			m_heroPos		= aHeroPos;
			return;
		}
		
		int		mobNpcCount = floorNpc.Length - bossNpcCount;
		float	offsetBase	= 1.0f;
		float	dispCount	= (mobNpcCount+1) + offsetBase;
		// Example: 4 mobs give dispCount 6 and dispBaseX 1.5; 10 mobs give 3.0, which the check
		// resets to 1.
		float	dispBaseX	= dispCount/4.0f;
		if (dispBaseX >= 3.0f) {
			dispBaseX	= 1f;
		}
		m_heroPos		= new Vector3(dispBaseX, aHeroPos.y, aHeroPos.z);
		// From here on, every point is relative to the recomputed hero position rather than the
		// caller's x.
		aHeroPos		= m_heroPos;
		
		// m_Pointsは、VirtualHero基準点にて離す
		// プレイヤーの左にいるMOB
		for (int i = 1; i < 6; i++)
		{
			Vector3	desPos	= aHeroPos;
			desPos.x		-= 0.25f + i;
			desPos.y		-= 0.5f;
			pointList.Add(desPos);
		}
		// プレイヤーの右にいるMOB
		for (int i = 1; i < 6; i++)
		{
			Vector3	desPos	= aHeroPos;
			desPos.x		+= 0.25f + i;
			desPos.y		-= 0.5f;
			pointList.Add(desPos);
		}

		// ボス(VirtualHero基準点から左上)
		Vector3	bossPos	= aHeroPos;
		bossPos.x		-= 0.25f;
		bossPos.x		-= 1.75f;
		bossPos.y		+= 1.5f;
		bossPos.z		= 0f;
		pointList.Add(bossPos);

		// プレイヤー(VirtualHero基準点から左下)
		Vector3	callPos	= aHeroPos;
		callPos.x		-= 6f;
		callPos.y		-= 0.5f;
		callPos.z		= 0f;
		pointList.Add(callPos);

		// 起動ポータル
		Vector3	portalPos	= aHeroPos;
		portalPos.x--;
		portalPos.y		+= 7.5f;
		portalPos.z		= 0f;
		pointList.Add(portalPos);
		

		//配置位置をセットアップ
		Singleton<AcDgNpcManager>.Instance.NpcPoints	= pointList.ToArray();


		//カメラセットアップ
		float	minPosX = System.Single.MaxValue;
		foreach (NpcDefine.LcNpcInfo elm in floorNpc)
		{
			// Each NPC's Position indexes this array, so the leftmost occupied slot sets minPosX;
			// the non-empty check above guarantees the loop runs at least once.
			Vector3	posBase	= pointList[elm.Position];
			if (posBase.x < minPosX) {
				minPosX = posBase.x;
			}
		}
		float	moveX		= (aHeroPos.x - minPosX)/2;
		// The camera centers midway between the hero and the leftmost NPC: hero x 1.5 with an NPC
		// at Position 5 (x -3.75) gives moveX 2.625 and center x -1.125.
		m_centerPos			= new Vector3(aHeroPos.x-moveX, aHeroPos.y, aHeroPos.z);
	}
}
