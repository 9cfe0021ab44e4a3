/*
 * Declares the callbacks a driver makes to report to its users, and one delegate per callback for
 * the .NET events of _IVBoxDriverEvents_Event. The driver calls these methods through IDispatch by
 * DispId, so each DispId, not the method name or order, must match what the driver sends.
 * _IVBoxDriverEvents_EventProvider finds the driver's connection point by this interface's GUID
 * and advises one sink per added handler.
 */
namespace PelroLin {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// InterfaceIsIDispatch makes the interface dispatch-only: calls arrive as IDispatch Invoke
    /// with a DispId and VARIANT arguments, not through a vtable, and the GUID below is the IID the
    /// event provider asks the driver for.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FDispatchable)]
    [System.Runtime.InteropServices.InterfaceTypeAttribute(System.Runtime.InteropServices.ComInterfaceType.InterfaceIsIDispatch)]
    [System.Runtime.InteropServices.GuidAttribute("D7253D69-B876-4D57-A6A8-3CB02812993C")]
    public interface _IVBoxDriverEvents {
        
        /// <summary>
        /// The simulated CoachLab driver fills this data set with one variable per measured
        /// channel, each holding a single reading.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        void Data([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VDataSet dataSet) ;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        void ConditionEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VEvent @event) ;
        
        /// <summary>
        /// Reports a change by object type and subtype, with the object as IUnknown.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        void ObjectChange([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object anObject) ;
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void HardwareEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VEvent @event) ;
        
        /// <summary>
        /// The simulated CoachLab driver sends 1 for a channel slot it lacks, 2 for an event or
        /// state it can't take and 3 for any command.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void Error([System.Runtime.InteropServices.InAttribute()] int Error) ;
    }

    /// <summary>
    /// ComVisible(false) keeps these delegates out of COM; they serve only the managed events, and
    /// their parameters repeat the interface's marshaling so handlers receive the same types.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVBoxDriverEvents_DataEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VDataSet dataSet);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVBoxDriverEvents_ConditionEventEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VEvent @event);
    
    /// <summary>
    /// anObject arrives as an IUnknown; a handler casts it to the interface that objType and
    /// subType call for.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVBoxDriverEvents_ObjectChangeEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object anObject);
    
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVBoxDriverEvents_HardwareEventEventHandler([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VEvent @event);
    
    /// <summary>
    /// The handler gets only the raw code. The simulated driver reports failures from
    /// AddConnection, SetStates, UpdateEvent and DoCommand this way instead of throwing from the
    /// call.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public delegate void _IVBoxDriverEvents_ErrorEventHandler([System.Runtime.InteropServices.InAttribute()] int Error);
}
