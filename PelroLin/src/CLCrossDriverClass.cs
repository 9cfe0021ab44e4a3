/*
 * Declares a managed proxy for a COM driver coclass identified by its GUID, so constructing it
 * through ComImport makes the runtime create the underlying COM object. Every method here is
 * extern with a body supplied by the runtime, which forwards each call over COM and marshals
 * strings as BSTRs and object arguments as VARIANTs or IUnknown pointers. The five events
 * correspond to the source interface named in ComSourceInterfaces, which is how the driver reports
 * data, conditions, object changes, hardware events and errors back to managed code.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// FCanCreate marks the coclass as creatable, and ClassInterfaceType.None stops the runtime
    /// from generating a class interface, so callers reach the members only through the implemented
    /// interfaces.
    /// </summary>
    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("F01723F2-F8DF-466F-AEBC-AEAE848C523E"), ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0"), ClassInterface(ClassInterfaceType.None), ComImport]
    public class CLCrossDriverClass : IVBoxDriver, CLCrossDriver, _IVBoxDriverEvents_Event
    {
        /// <summary>
        /// The result is an untyped IUnknown, so it must be cast to a specific interface before
        /// use; the DispId numbers on these members are the dispatch identifiers late-bound COM
        /// callers invoke by.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// UnmanagedType.Struct on an object return means the value comes back as a VARIANT, which
        /// the marshaler converts to the managed type it holds.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [DispId(15), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObjectIDs([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] VBox pBox);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void RemoveConnection([In] short channel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void DoCommand([In, MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SetMeasurementSettings([In, MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void UpdateEvent([In, MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        /// <summary>
        /// The level is passed as a VARIANT, so any value the marshaler can convert to one is
        /// accepted here.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLevel([In] short channel, [In, MarshalAs(UnmanagedType.Struct)] object level);
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddConnection([In] short channel, [In, MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        /// <summary>
        /// The states argument likewise crosses as a VARIANT rather than a typed array.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStates([In, MarshalAs(UnmanagedType.Struct)] object states);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void Reset();
        /// <summary>
        /// The object is handed over as a raw IUnknown pointer, independent of which interface it
        /// implements.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, Out, MarshalAs(UnmanagedType.BStr)] string ID, [In, MarshalAs(UnmanagedType.IUnknown)] object anObject);
        /// <summary>
        /// Unlike GetObject, this returns a typed interface pointer, which the marshaler wraps as
        /// StringTable.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Interface)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(0x10)]
        public virtual extern StringTable GetObjectDetails([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void Quit();
        /// <summary>
        /// Adding and removing handlers on these events is handled by the runtime through the COM
        /// source interface, not by managed backing fields.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
