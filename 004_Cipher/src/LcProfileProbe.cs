/*
 * Times a scope that may span frames. The constructor keeps the index from LcProfiler.BeginProbe,
 * and Dispose, or the finalizer if Dispose never ran, passes it to EndProbe.
 */
using System;

/// <summary>
/// LCprofile probe.
/// </summary>
public class LcProfileProbe : IDisposable
{
	//===========================================================================
	// Definition of Private instance.
	//===========================================================================
	
	// members.
	private int probeIndex;

	// methods.
	
	public LcProfileProbe( string aTag )
	{
		probeIndex = LcProfiler.BeginProbe( aTag );
	}


	~LcProfileProbe()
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
		LcProfiler.EndProbe( probeIndex );
	}
}
