/*
 * Two handle classes over native records: one for a toolpath group, whose record's first slot
 * holds the group interface pointer, and one for that group's model observer. Each releases
 * through DisposeNative on explicit disposal and through FinalizeNative otherwise, and suppresses
 * finalization after an explicit Dispose. Most members end with GC.KeepAlive so the handle stays
 * reachable while its record is in use.
 */
#pragma warning disable CS1591
#pragma warning disable CS1572
#pragma warning disable CS1584
#pragma warning disable CS1658
#pragma warning disable CS1573
#pragma warning disable CS0612
#pragma warning disable CS1574
#pragma warning disable 8600
#pragma warning disable 8601
#pragma warning disable 8602
#pragma warning disable 8603
#pragma warning disable 8604
#pragma warning disable 8618
#pragma warning disable 8619
#pragma warning disable 8620
#pragma warning disable 8631
#pragma warning disable 8765
#pragma warning disable 8764

using System;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Security;
using Newtonsoft.Json;
using NativeLayouts;

public sealed partial class ToolpathGroupHandle : System.IDisposable
{
/////////////////////////////////////////////
    private unsafe NativeLayouts.ToolpathGroupRecord* pPtr;
/////////////////////////////////////////////
    public unsafe IToolpathDefaultsToolpathGroup* GetNativePointer()
    {
        // Reads the first pointer-sized slot of the record, so pPtr must point at a built record.
        IToolpathDefaultsToolpathGroup* result = *( ( IToolpathDefaultsToolpathGroup** )pPtr ); GC.KeepAlive( this );
        return result;
    }
    [global::System.Runtime.CompilerServices.SpecialName]
    public unsafe IToolpathDefaultsToolpathGroup* op_MemberSelection()
    {
        // Returns the same pointer as GetNativePointer, read the same way.
        IToolpathDefaultsToolpathGroup* result = *( ( IToolpathDefaultsToolpathGroup** )pPtr ); GC.KeepAlive( this );
        return result;
    }
    public unsafe void reset()
    {
        // Passes the record itself, not the group pointer, to the native reset.
        Module1.ResetToolpathGroupHandle(pPtr);
        GC.KeepAlive( this );
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing) 
    {
        // disposing is true on the explicit Dispose path; false takes FinalizeNative.
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }

        return;
    }
    public void Dispose()
    {
        this.Dispose( true );
        // Suppressed after the explicit release so the finalization path does not run a second
        // time.
        System.GC.SuppressFinalize( this );
        System.GC.KeepAlive( this );
    }
}

public sealed partial class ToolpathGroupObserver : System.IDisposable
{
/////////////////////////////////////////////
    private unsafe NativeLayouts.ToolpathGroupObserverRecord* pPtr;
/////////////////////////////////////////////
    public unsafe void reset()
    {
        // Passes the observer record to the native reset; KeepAlive keeps this handle alive until
        // that returns.
        Module1.ResetToolpathGroupModelObserver(pPtr);
        GC.KeepAlive( this );
    }
    [System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
    protected void Dispose([System.Runtime.InteropServices.MarshalAs(UnmanagedType.U1)] bool disposing) 
    {
        // DisposeNative when disposing, FinalizeNative otherwise, as with the group handle.
        if (disposing)
        {
            DisposeNative();
        }
        else
        {
            FinalizeNative();
        }

        return;
    }
    public void Dispose()
    {
        this.Dispose( true );
        // Suppressed so the object is not finalized after its explicit release.
        System.GC.SuppressFinalize( this );
        System.GC.KeepAlive( this );
    }
}
