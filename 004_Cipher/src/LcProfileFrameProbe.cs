/*
 * Times one scope within a frame. The constructor keeps the index from LcProfiler.BeginFrameProbe,
 * and Dispose or the finalizer hands it to EndFrameProbe, which records only while still in the
 * starting frame.
 */
using System;

/// <summary>
/// LCprofile probe.
/// </summary>
public class LcProfileFrameProbe : IDisposable
{
	//===========================================================================
	// Definition of Private instance.
	//===========================================================================
	
	// members.
	private int probeIndex;

	// methods.
	
	public LcProfileFrameProbe( string aTag )
	{
		probeIndex = LcProfiler.BeginFrameProbe( aTag );
	}


	~LcProfileFrameProbe()
	{
		Dispose( false );
	}


	public void Dispose()
	{
		Dispose( true );
		GC.SuppressFinalize( this );
	}


	private void Dispose( bool isDisposing )
	{
		LcProfiler.EndFrameProbe( probeIndex );
	}
}
