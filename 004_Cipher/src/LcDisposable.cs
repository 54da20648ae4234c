/*
 * Base class for the dispose pattern: Dispose and the finalizer both lead into one guarded
 * routine, which subclasses extend through _onDisposeManaged and _onDisposeUnmanaged.
 */
using System;

public class LcDisposable : IDisposable
{
    protected bool mDisposed;

    public LcDisposable()
    {
        // 初期化.
        InitializeDisposeFinalizePattern();
    }

    // IDisposable.

    // 解放処理.
    public void Dispose()
    {
        GC.SuppressFinalize( this );
        // Explicit disposal runs the managed hook and then the unmanaged one; the finalizer path
        // runs only the unmanaged hook.
        Dispose( true );
    }

    // ファイナライザ.
    ~LcDisposable()
    {
        Dispose( false );
    }

    // 解放時に走る処理
    private void Dispose(bool aDisposing)
    {
        // 二重処理防止
        if( mDisposed == true )
        {
            return;
        }
        // フラグは立てておく
        mDisposed = true;

        if( aDisposing == true )
        {
            _onDisposeManaged();
        }

        _onDisposeUnmanaged();
    }

    /// <summary>
    /// Lets subclasses reject calls made after disposal.
    /// </summary>
    protected void ThrowExceptionIfDisposed()
    {
        if (mDisposed == true)
        {
            throw new ObjectDisposedException( GetType().FullName );
        }
    }

    private void InitializeDisposeFinalizePattern()
    {
        mDisposed = false;
    }

    protected virtual void _onDisposeManaged() { }
    protected virtual void _onDisposeUnmanaged() { }
}
