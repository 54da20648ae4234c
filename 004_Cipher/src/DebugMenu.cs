/*
 * Singleton debug menu whose static IsActive forwards to the instance's IsMenuActive. Its nested
 * DebugItemGroup draws named items as buttons and runs the selected item's DgFunc on each GUI pass
 * until the function reports done.
 */
using System.Collections.Generic;
using UnityEngine;


public class DebugMenu : Singleton<DebugMenu>
{
	public static Vector2 SIZE = Vector2.one;

	public static bool IsActive
	{
		set{ Singleton<DebugMenu>.Instance.IsMenuActive = value; }
		get{ return Singleton<DebugMenu>.Instance.IsMenuActive; }
	}

	public delegate bool DgFunc();

	public bool IsMenuActive
	{
		set
		{
			bool a= value;
		}
		
		get{ return false; }
	}
	
	public bool MenuActive;
	
	
	//===========================================================================
	// Definition of Private instance.
	//===========================================================================
	// methods.
	
	public static void Regist( string aName, DgFunc aFunc )
	{
	}
	
	
	public static void Unregist( string aName )
	{
	}
	
	
	private class DebugItem
	{
		public string name;
		public DgFunc function;
	}
	
	
	private class DebugItemGroup
	{
		public List<DebugItem> debugItemList = new List<DebugItem>();
		public Vector2 scrollPos = new Vector2();
		public DebugItem activeDebug = null;
		
		/// <summary>
		/// Clicking the highlighted item clears the selection, and clicking any other item selects
		/// it. After the scroll view, the selected function runs on every call, and a true result
		/// clears the selection. Restoring GUI.color after the loop keeps the gray tint off later
		/// controls. The method always returns false.
		/// </summary>
		public bool OnDebug()
		{
			scrollPos = GUILayout.BeginScrollView( scrollPos );
			
			Color defaultColor = GUI.color;
			foreach( DebugItem d in debugItemList )
			{
				if( activeDebug == d )
				{
					GUI.color = Color.gray;
					if( DebugGUI.Button( d.name ) )
					{
						activeDebug = null;
					}
				}
				else
				{
					GUI.color = defaultColor;
					if( DebugGUI.Button( d.name ) )
					{
						activeDebug = d;
					}
				}
			}
			GUI.color = defaultColor;
			
			GUILayout.EndScrollView();
			
			if( activeDebug != null )
			{
				if( activeDebug.function() )
				{
					activeDebug = null;
				}
			}
			
			return false;
		}
	}
	
	
	private void Start()
	{
	}
	
	
	private void OnEnable()
	{
	}
	
	
	private void OnGUI()
	{
	}
}
