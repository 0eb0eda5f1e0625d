/*
 * Wraps native root and model pointers in disposable managed classes. The root wrapper's
 * constructor immediately builds one wrapper each for the native common and model parts; GetCommon
 * and GetModel then return those same instances. The model wrapper creates a fresh wrapper for
 * nodes, axes, stories, members or sections on each request, or returns null when Module1 yields a
 * null pointer. Disposing the root disposes both child wrappers and clears their fields.
 */
using System;
using System.Runtime.InteropServices;
using CalStbCLI;


public class CCalStbRootCLI : IDisposable
{
    unsafe internal CCalStbRoot*	m_pRoot = null;
    internal CCalStbCommonCLI		m_hCommonCLI = null;
    internal CCalStbModelCLI		m_hModelCLI = null;

    /// <summary>
    /// pRoot is dereferenced at once, so it must not be null.
    /// </summary>
    unsafe internal CCalStbRootCLI( CCalStbRoot* pRoot )
    {
        m_pRoot = pRoot;
        m_hCommonCLI = new CCalStbCommonCLI( pRoot->GetCommon() );
        m_hModelCLI = new CCalStbModelCLI( pRoot->GetModel() );
    }

    /// <summary>
    /// Nulling each field after disposing it makes a repeat call a no-op; afterwards GetCommon and
    /// GetModel return null.
    /// </summary>
    void DisposeUnManagedResources()
    {
        if( m_hCommonCLI != null )
        {
            m_hCommonCLI.Dispose();
            m_hCommonCLI = null;
        }

        if( m_hModelCLI != null )
        {
            m_hModelCLI.Dispose();
            m_hModelCLI = null;
        }
    }

    void OnFinalize()
    {      
    }

    /// <summary>
    /// Same effect as calling Dispose.
    /// </summary>
    public void
    Close()
    {
        this.Dispose();
    }

    public CCalStbCommonCLI
    GetCommon()
    {
       return m_hCommonCLI;
    }


    public CCalStbModelCLI
    GetModel()
    { 
        return m_hModelCLI;
    }

    /// <summary>
    /// Only the disposing path does work; the false path calls an empty hook.
    /// </summary>
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            
            DisposeUnManagedResources();
        }
        else
        {
            OnFinalize();
        }
    }

    public void Dispose()
    {
        Dispose(true);
        // Runs after cleanup so the garbage collector skips finalizing an already disposed object.
        GC.SuppressFinalize( this );
    }

};



public class CCalStbModelCLI : IDisposable
{
    unsafe internal CCalStbModel  *m_pModel;
    /// <summary>
    /// Only stores the pointer; nothing here releases it, so it must stay valid while this wrapper
    /// is in use.
    /// </summary>
    unsafe internal CCalStbModelCLI( CCalStbModel *pModel )
    {
        m_pModel = pModel;
    }

    void DisposeUnManagedResources()
    {
    }

    void OnFinalize()
    {
    }

    public void
    Close()
    {
        this.Dispose();
    }

    /// <summary>
    /// Each call builds a new wrapper rather than caching one; callers must check for a null
    /// result.
    /// </summary>
    public CCalStbNodesCLI
    GetNodes()
    {
        CCalStbNodesCLI hNodesCLI = null;
        unsafe
        {
            CCalStbNodes* pNodes = Module1.GetNodes(m_pModel);
            if( pNodes != null ) {
                hNodesCLI = new CCalStbNodesCLI( pNodes );
            }
        }
        return hNodesCLI;
    }

    public CCalStbAxesCLI
    GetAxes()
    {
        CCalStbAxesCLI hAxesCLI = null;
        unsafe
        {
            CCalStbAxes* pAxes = Module1.GetAxes(m_pModel);
            if( pAxes != null ) {
                hAxesCLI = new CCalStbAxesCLI( pAxes );
            }
        }
        return hAxesCLI;
    }
    public CCalStbStoriesCLI
    GetStories()
    {
        CCalStbStoriesCLI hStoriesCLI = null;
        unsafe
        {
            CCalStbStories* pStories = Module1.GetStories(m_pModel);
            if( pStories != null ) {
                hStoriesCLI = new CCalStbStoriesCLI( pStories );
            }
        }
        return hStoriesCLI;
    }
    public CCalStbMembersCLI
    GetMembers()
    {
        CCalStbMembersCLI hMembersCLI = null;
        unsafe
        {
            CCalStbMembers* pMembers = Module1.GetMembers(m_pModel);
            if( pMembers != null ) {
                hMembersCLI = new CCalStbMembersCLI( pMembers );
            }
        }
        return hMembersCLI;
    }
    /// <summary>
    /// Same null-checked pattern as GetNodes.
    /// </summary>
    public CCalStbSectionsCLI GetSections() {
        CCalStbSectionsCLI hSectionsCLI = null;
        unsafe {
            CCalStbSections* pSections = Module1.GetSections(m_pModel);
            if( pSections != null ) {
                hSectionsCLI = new CCalStbSectionsCLI( pSections );
            }
        }
        return hSectionsCLI;
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected virtual void Dispose([MarshalAs(UnmanagedType.U1)] bool disposing)
    {
        if (disposing)
        {
            DisposeUnManagedResources();
        }
        else
        {
            OnFinalize();
        }
    }


    /// <summary>
    /// Both cleanup hooks are empty, so this only suppresses finalization.
    /// </summary>
    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize( this );
    } 
    

};
