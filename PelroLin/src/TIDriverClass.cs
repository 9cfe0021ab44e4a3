/*
 * Binds the COM class whose CLSID is in the Guid attribute to a .NET type, so `new
 * TIDriverClass()` creates the native object and every extern member forwards to it through the
 * runtime. ClassInterface is None, so no class interface is generated, and members are reached
 * through IVBoxDriver, TIDriver and the event interface the class implements. The member list,
 * dispatch ids and marshaling match ULabDriverClass and VBoxDriverClass; only the CLSID and the
 * TIDriver interface differ.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A driver wrapper implementing the same IVBoxDriver interface and event source, with its
    /// own class Guid. Code written against IVBoxDriver can swap it with the other drivers.
    /// </summary>
    [Guid("3FAA66D2-C77B-485B-B33C-61732B0E8D13"), ClassInterface(ClassInterfaceType.None), ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0")]
    public class TIDriverClass : IVBoxDriver, TIDriver, _IVBoxDriverEvents_Event
    {
        /// <summary>
        /// Late-bound callers find members by these DispId values. The ids run 1 to 4 and then jump
        /// to 9, so they cannot be derived from declaration order and must stay paired with the
        /// native members they name.
        /// </summary>
        [DispId(1), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] VBox pBox);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void AddConnection([In] short channel, [In, MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveConnection([In] short channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        public virtual extern void SetMeasurementSettings([In, MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        /// <summary>
        /// Struct marshaling sends states as a VARIANT, so any value the interop marshaler can
        /// convert to a VARIANT can be passed here. The native driver decides which values it
        /// accepts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SetStates([In, MarshalAs(UnmanagedType.Struct)] object states);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateEvent([In, MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoCommand([In, MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        public virtual extern void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        public virtual extern void Quit();
        /// <summary>
        /// channel is a 16-bit short, matching the COM short. level travels as a VARIANT, like the
        /// argument of SetStates.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void SetLevel([In] short channel, [In, MarshalAs(UnmanagedType.Struct)] object level);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetObjectIDs([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern StringTable GetObjectDetails([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// The result is marshaled as a plain IUnknown, so callers cast it to the interface they
        /// expect. That cast makes the runtime query the native object for that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr), Out] string ID, [In, MarshalAs(UnmanagedType.IUnknown)] object anObject);
        /// <summary>
        /// The five events come from the _IVBoxDriverEvents source named in ComSourceInterfaces.
        /// That string lists interface names separated by null characters and ends with a double
        /// null.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
