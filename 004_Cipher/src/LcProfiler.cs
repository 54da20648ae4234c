/*
 * Collects probe timings in static lists and prints them from LateUpdate. BeginProbe entries go
 * into an ever-growing list addressed by id, and also into the current frame's list.
 * BeginFrameProbe entries go only into that frame list. Two frame lists alternate by frame-counter
 * parity, and dump requests only set flags that LateUpdate acts on.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class LcProfiler : SingletonDontDestroyGameObject<LcProfiler>
{
	//===========================================================================
	// Definition of Private static.
	//===========================================================================
	
	//	define.
	private class Item
	{
		public int			id;
		public string		tag;
		
		public int			startFrame;
		public int			endFrame;
		public int			durationFrame;
		
		public float		startTime;
		public float		endTime;
		public float		durationTime;
	}
	
	private static int m_frameCounter = 0;
	private static List<Item> m_probeList = new List<Item>();
	private static List<Item>[] m_frameProbeList = new List<Item>[]
	{
		new List<Item>(),
		new List<Item>()
	};
	
	private static bool m_trigProbeDump = false;
	private static bool m_trigFrameProbeDump = false;
	
	/// <summary>
	/// At counter 5 the current list is 1 and the previous list is 0; once LateUpdate moves the
	/// counter to 6, they swap.
	/// </summary>
	private static int PreFrameProbeIndex
	{
		get{ return 1-(m_frameCounter&1); }
	}

	private static int CurFrameProbeIndex
	{
		get{ return (m_frameCounter&1); }
	}
	
	//===========================================================================
	// Definition of Public static.
	//===========================================================================
	
	//	probe.
	public static int BeginProbe( string aTag )
	{
		Item item = new Item();
		// Ids are positions in m_probeList, which is never cleared, so ids stay valid and the list
		// grows with every call.
		item.id = m_probeList.Count;
		item.tag = aTag;
		item.startFrame = m_frameCounter;
		item.startTime = Time.realtimeSinceStartup;
		m_probeList.Add( item );
		m_frameProbeList[CurFrameProbeIndex].Add( item );
		
		return item.id;
	}
	
	public static void EndProbe( int aId )
	{
		if( (aId < 0) || (aId >= m_probeList.Count ) )
		{
			return;
		}
		
		Item item = m_probeList[aId];
		item.endTime = Time.realtimeSinceStartup;
		item.endFrame = m_frameCounter;
		// A probe begun at frame 10 and ended at frame 13 gets durationFrame 3.
		item.durationFrame = item.endFrame - item.startFrame;
		item.durationTime = item.endTime - item.startTime;
	}
	
	//	frame probe.
	public static int BeginFrameProbe( string aTag )
	{
		Item item = new Item();
		List<Item> frameProbeList = m_frameProbeList[CurFrameProbeIndex];
		item.id = frameProbeList.Count;
		item.tag = aTag;
		item.startFrame = m_frameCounter;
		item.startTime = Time.realtimeSinceStartup;
		frameProbeList.Add( item );
		return item.id;
	}
	
	public static void EndFrameProbe( int aId )
	{
		List<Item> frameProbeList = m_frameProbeList[CurFrameProbeIndex];
		if( (aId < 0) || (aId >= frameProbeList.Count ) )
		{
			return;
		}
		
		Item item = frameProbeList[aId];
		// The id indexes this frame's list, and this check skips items not begun this frame. A
		// frame probe ended in a later frame therefore keeps zero durations.
		if( item.startFrame != m_frameCounter )
		{
			return;
		}
		item.endTime = Time.realtimeSinceStartup;
		item.endFrame = m_frameCounter;
		item.durationFrame = item.endFrame - item.startFrame;
		item.durationTime = item.endTime - item.startTime;
	}
	
	//	dump.
	public static void DumpProbe()
	{
		m_trigProbeDump = true;
	}
	
	public static void DumpFrameProbe()
	{
		m_trigFrameProbeDump = true;
	}
	
	
	private static void DumpProbeList( List<Item> aProbeList )
	{
		int maxTagLen = 0;
		foreach( Item item in aProbeList )
		{
			// Column width is the longest tag plus one, and the negative alignment left-justifies,
			// so tags "a" and "load" give {0,-5}.
			int len = item.tag.Length + 1;
			if( maxTagLen < len )
			{
				maxTagLen = len;
			}
		}
		
		foreach( Item item in aProbeList )
		{
			Debug.Log( string.Format( "{0,"+(-maxTagLen)+"} : Time[ {1} ], Frame[ {2} ]", item.tag, item.durationTime, item.durationFrame ) );
		}
	}
	
	
	//===========================================================================
	// Definition of Private instance.
	//===========================================================================
	
	//	events.
	private void LateUpdate()
	{
		// Clearing the other parity's list before the counter moves empties it just before the
		// next frame reuses it.
		m_frameProbeList[PreFrameProbeIndex].Clear();
		
		if( m_trigProbeDump )
		{
			DumpProbeList( m_probeList );
			m_trigProbeDump = false;
		}
		
		if( m_trigFrameProbeDump )
		{
			// This runs before the increment, so it lists the frame just finished, with any
			// unended probes shown at zero.
			DumpProbeList( m_frameProbeList[CurFrameProbeIndex] );
			m_trigFrameProbeDump = false;
		}
		
		m_frameCounter++;
	}
}
