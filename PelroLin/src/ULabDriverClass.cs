/*
 * Maps another native driver class, under its own CLSID, onto the same IVBoxDriver contract and
 * _IVBoxDriverEvents event source as TIDriverClass and VBoxDriverClass. Creating an instance
 * activates the native object. Each extern method then forwards its arguments to that object,
 * converted as its MarshalAs attributes say. Events fired natively reach .NET handlers through
 * Data, ConditionEvent, ObjectChange, HardwareEvent and Error. Only the ULabDriver interface and
 * the Guid set this class apart.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// An interchangeable driver sharing IVBoxDriver and the _IVBoxDriverEvents source. Only the
    /// class Guid differs from the other drivers.
    /// </summary>
    [ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0"), Guid("BE91B44E-6C7E-4489-8147-8DCADEF68E33"), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport, ClassInterface(ClassInterfaceType.None)]
    public class ULabDriverClass : IVBoxDriver, ULabDriver, _IVBoxDriverEvents_Event
    {
        /// <summary>
        /// These methods use the default HRESULT signature rather than PreserveSig. A failing
        /// HRESULT from the native call is therefore raised as an exception in the caller instead
        /// of being returned.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        public virtual extern void Init([In, MarshalAs(UnmanagedType.Interface)] VBox pBox);
        /// <summary>
        /// AddConnection and RemoveConnection both key on the same 16-bit channel number.
        /// RemoveConnection takes only the number, not the VConnection that was added.
        /// </summary>
        [DispId(2), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void AddConnection([In] short channel, [In, MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        public virtual extern void RemoveConnection([In] short channel);
        [DispId(4), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetMeasurementSettings([In, MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        public virtual extern void SetStates([In, MarshalAs(UnmanagedType.Struct)] object states);
        [DispId(10), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void UpdateEvent([In, MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        [DispId(11), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DoCommand([In, MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Reset();
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void Quit();
        [DispId(14), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void SetLevel([In] short channel, [In, MarshalAs(UnmanagedType.Struct)] object level);
        /// <summary>
        /// Returns a VARIANT converted to a managed object, so its runtime type depends on what the
        /// native side places in it. Callers need to check or cast the result.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetObjectIDs([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType);
        /// <summary>
        /// Takes the same objType and subType pair passed to GetObjectIDs, plus an ID, all as
        /// BSTRs. It returns the native StringTable interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StringTable GetObjectDetails([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void SetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr), Out] string ID, [MarshalAs(UnmanagedType.IUnknown), In] object anObject);
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
