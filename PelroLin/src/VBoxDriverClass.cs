/*
 * Binds a third native driver class, under its own CLSID, to the IVBoxDriver contract, adding the
 * VBoxDriver interface and the _IVBoxDriverEvents event source. Its members, dispatch ids and
 * marshaling match TIDriverClass and ULabDriverClass, so code holding an IVBoxDriver reference can
 * use any of the three. Calls go straight to the native object, and events raised there reach
 * handlers attached to the five extern events.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("597BBF03-FD30-48D7-A520-6CC5CD6DB645"), ClassInterface(ClassInterfaceType.None), ComImport, ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0")]
    public class VBoxDriverClass : IVBoxDriver, VBoxDriver, _IVBoxDriverEvents_Event
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] VBox pBox);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern void AddConnection([In] short channel, [In, MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        [DispId(3), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void RemoveConnection([In] short channel);
        /// <summary>
        /// SetMeasurementSettings, UpdateEvent and DoCommand each pass a single argument, marshaled
        /// as a COM interface pointer, to the native driver.
        /// </summary>
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMeasurementSettings([In, MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SetStates([In, MarshalAs(UnmanagedType.Struct)] object states);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void UpdateEvent([In, MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoCommand([In, MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        /// <summary>
        /// Reset and Quit take no arguments and return nothing, so a failure reaches the caller
        /// only as an exception raised from a failing HRESULT.
        /// </summary>
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Quit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        public virtual extern void SetLevel([In] short channel, [In, MarshalAs(UnmanagedType.Struct)] object level);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetObjectIDs([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType);
        /// <summary>
        /// GetObjectIDs, GetObjectDetails, GetObject and SetObject share the objType and subType
        /// string pair, marshaled as BSTRs. The last three also take an ID string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StringTable GetObjectDetails([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// anObject crosses as a plain IUnknown pointer, matching the marshaling of GetObject's
        /// result, so an object obtained from GetObject has the right type to be passed back here.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void SetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr), Out] string ID, [In, MarshalAs(UnmanagedType.IUnknown)] object anObject);
        /// <summary>
        /// Attaching a handler to any of these events subscribes to the native _IVBoxDriverEvents
        /// source. The handler then runs each time the native driver fires that event.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
