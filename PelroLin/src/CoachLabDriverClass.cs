/*
 * Declares a COM-imported driver class with no managed bodies: each extern InternalCall member
 * hands the call to the COM object registered under the class GUID, and the five events are raised
 * from the _IVBoxDriverEvents source interface. A caller such as the CLLibPackage.Driver setter
 * casts the driver to _IVBoxDriverEvents_Event and attaches DriverEvents handlers, after which
 * driver reports reach DriverData. Calls made through IVBoxDriver reach the same methods as calls
 * made through CoachLabDriver.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// A coclass with the same IVBoxDriver surface and event source as CLCrossDriverClass;
    /// only its GUID and own interface differ, so code written against IVBoxDriver works with
    /// either.
    /// </summary>
    [ClassInterface(ClassInterfaceType.None), Guid("2ED0306E-21C0-45D5-909C-88AF1C04128A"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0"), ComImport]
    public class CoachLabDriverClass : IVBoxDriver, CoachLabDriver, _IVBoxDriverEvents_Event
    {
        /// <summary>
        /// The members are not listed in DispId order; late-bound callers find each one by its
        /// DispId, so every number must stay exactly as declared. channel is a 16-bit short and
        /// only takes values from -32768 to 32767.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void AddConnection([In] short channel, [In, MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        /// <summary>
        /// The result is a bare IUnknown. Casting it to an interface makes the runtime query the
        /// COM object, and the cast throws InvalidCastException if the object does not support that
        /// interface.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        [DispId(0x11), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// The VARIANT result is unwrapped to object, so check its runtime type before casting.
        /// </summary>
        [return: MarshalAs(UnmanagedType.Struct)]
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(15)]
        public virtual extern object GetObjectIDs([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType);
        /// <summary>
        /// Takes the box as a VBox interface pointer, marshaled as an interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(1)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] VBox pBox);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(3)]
        public virtual extern void RemoveConnection([In] short channel);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(13)]
        public virtual extern void Quit();
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(11)]
        public virtual extern void DoCommand([In, MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(10)]
        public virtual extern void UpdateEvent([In, MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        [return: MarshalAs(UnmanagedType.Interface)]
        [DispId(0x10), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern StringTable GetObjectDetails([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// level is passed as a VARIANT, so its runtime type decides what the driver receives.
        /// </summary>
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetLevel([In] short channel, [In, MarshalAs(UnmanagedType.Struct)] object level);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(4)]
        public virtual extern void SetMeasurementSettings([In, MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        /// <summary>
        /// States travel as one VARIANT, normally an array, and the driver reads its layout.
        /// </summary>
        [DispId(9), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetStates([In, MarshalAs(UnmanagedType.Struct)] object states);
        [MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime), DispId(12)]
        public virtual extern void Reset();
        /// <summary>
        /// As in CLCrossDriverClass, the in/out ID string is not updated on the caller's side.
        /// </summary>
        [DispId(0x12), MethodImpl(MethodImplOptions.InternalCall, MethodCodeType=MethodCodeType.Runtime)]
        public virtual extern void SetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, Out, MarshalAs(UnmanagedType.BStr)] string ID, [In, MarshalAs(UnmanagedType.IUnknown)] object anObject);
        /// <summary>
        /// DriverEvents.OnData handles this event, reading channel levels from each VDataSet it
        /// receives.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        /// <summary>
        /// DriverEvents.OnConditionEvent sets the run state from "Run" and "Stop" events.
        /// SetChannelLevels refuses any data that arrives while the run state is 0.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        /// <summary>
        /// The int code is stored by DriverEvents.OnError and stays in DriverData.Error until
        /// clearError resets it to 0.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
