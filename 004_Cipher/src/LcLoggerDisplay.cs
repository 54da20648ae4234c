/*
 * On-screen log window: Print pushes messages onto a stack unless paused. OnGUI shows one page of
 * PageLineMax lines, newest first, because a Stack enumerates from its last push. Prev and next
 * pass the page index through LcUtility.LimitLoopIndex with bounds 0 and PageMax-1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
	
public class LcLoggerDisplay : Singleton<LcLoggerDisplay>
{
	public int PageLineMax = 20;
	public int PageMax = 10;
	public int WindowWidth = 200;
	public int WindowHeight = 400;
	public int WindowPosX;
	public int WindowPosY;
	
	private Stack<string> mLogStack;
	private int mPageIndex;
	private string mOutputString;
	private bool mIsPause;
	
	protected override void Awake()
	{
		base.Awake();
		
		// PageLineMax * PageMax is only the starting capacity. The stack keeps growing, and lines
		// past the last page are held but never shown.
		mLogStack = new Stack<string>( PageLineMax * PageMax );
		mPageIndex = 0;
		mIsPause = false;
	}
	
	private void OnGUI()
	{
		GUILayout.BeginArea( new Rect( WindowPosX, WindowPosY, WindowWidth, WindowHeight ) );
		
		GUILayout.BeginHorizontal();
		// Page Prev
		if( GUILayout.Button("prev") ) {
			mPageIndex = LcUtility.LimitLoopIndex( 0, PageMax-1, mPageIndex-1 );
		}
		// Page Next
		if( GUILayout.Button("next") ) {
			mPageIndex = LcUtility.LimitLoopIndex( 0, PageMax-1, mPageIndex+1 );
		}
		GUILayout.EndHorizontal();
		
		// Show Flgs
		if( GUILayout.Button( "pause" ) ) {
			mIsPause = !mIsPause;
		}
		
		string pageText = mPageIndex.ToString() + " / " + (PageMax-1).ToString();
		GUILayout.Box( pageText );
		
		//	update log
		if( 0 < mLogStack.Count )
		{
			//	get index.
			int startIndex = mPageIndex * PageLineMax;
			
			// For page 2 with 20 lines, startIndex is 40, so entries 40 to 59 are appended and the
			// loop stops when count reaches 60.
			int count = 0;
			StringBuilder builder = new StringBuilder();
			foreach( string message in mLogStack )
			{
				if( startIndex <= count )
				{
					builder.Append( message );
					builder.Append( "\n" );
				}
				
				count++;
				
				if( (startIndex + PageLineMax) <= count )
				{
					break;
				}
			}
			
			// With an empty stack this step is skipped, and the box keeps its previous text.
			mOutputString = builder.ToString();
		}

		GUILayout.Box( mOutputString, GUILayout.Width( WindowWidth ), GUILayout.Height( WindowHeight ) );
		
		GUILayout.EndArea();
	}
	
	public void Print( string aMessage )
	{
		if( mIsPause ) {
			return;
		}
		
		mLogStack.Push( aMessage );
	}
}
