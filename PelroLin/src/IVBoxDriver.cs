/*
 * Declares the COM contract between the managed program and the native box drivers. It has one
 * dual interface holding the driver's commands and lookups, and one thin interface per driver kind
 * that ties that contract, its event interface and a creatable class together. A caller writes new
 * on a driver interface and CoClass gives back the matching class. The caller then uses the
 * IVBoxDriver members, and the runtime turns each call into a COM call, marshaling BSTR strings,
 * VARIANT objects and interface pointers as the attributes state.
 */
namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The interface every box driver implements: one box, its channel connections, the
    /// measurement settings, events and commands sent to it, output states and levels, and the
    /// driver's own objects by type, subtype and ID.
    /// </summary>
    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), TypeLibType((short) 4160)]
    public interface IVBoxDriver
    {
        /// <summary>
        /// Member order here is the vtable order of the COM interface, so members must not be
        /// moved, inserted or removed. The DispIds, which skip from 4 to 9, are the numbers
        /// late-bound callers use and must stay as they are.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Init([In, MarshalAs(UnmanagedType.Interface)] VBox pBox);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        void AddConnection([In] short channel, [In, MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void RemoveConnection([In] short channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void SetMeasurementSettings([In, MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        /// <summary>
        /// UnmanagedType.Struct marshals the object as a VARIANT, so states may be any value a
        /// VARIANT can hold. The same holds for level in SetLevel.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void SetStates([In, MarshalAs(UnmanagedType.Struct)] object states);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void UpdateEvent([In, MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void DoCommand([In, MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void Reset();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void Quit();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(14)]
        void SetLevel([In] short channel, [In, MarshalAs(UnmanagedType.Struct)] object level);
        /// <summary>
        /// The answer comes back as a VARIANT, so the caller receives a plain object and must cast
        /// it. objType and subType cross as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        object GetObjectIDs([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType);
        /// <summary>
        /// 0x10, 0x11 and 0x12 are DispIds 16, 17 and 18, the same numbers the driver classes write
        /// in decimal.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        StringTable GetObjectDetails([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object GetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, MarshalAs(UnmanagedType.BStr)] string ID);
        /// <summary>
        /// anObject is passed as a bare IUnknown pointer, so any COM object can be handed over, and
        /// GetObject returns one in the same form.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void SetObject([In, MarshalAs(UnmanagedType.BStr)] string objType, [In, MarshalAs(UnmanagedType.BStr)] string subType, [In, Out, MarshalAs(UnmanagedType.BStr)] string ID, [In, MarshalAs(UnmanagedType.IUnknown)] object anObject);
    }

    /// <summary>
    /// The coclass interfaces of the drivers: each carries the IID of IVBoxDriver, its events, and
    /// names the class that "new" creates.
    /// </summary>
    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(CLCrossDriverClass))]
    public interface CLCrossDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    /// <summary>
    /// Each of these interfaces has the same shape as CLCrossDriver above, and only the class named
    /// in CoClass differs. For example, new on LabProDriver builds a LabProDriverClass.
    /// </summary>
    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(CoachLabDriverClass))]
    public interface CoachLabDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(LEGODriverClass))]
    public interface LEGODriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(LabProDriverClass))]
    public interface LabProDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(MoLabDriverClass))]
    public interface MoLabDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(MoWayDriverClass))]
    public interface MoWayDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(RoboTXDriverClass))]
    public interface RoboTXDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(ScienceCubeDriverClass))]
    public interface ScienceCubeDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(TIDriverClass))]
    public interface TIDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(ULabDriverClass))]
    public interface ULabDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(VBoxDriverClass))]
    public interface VBoxDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }

    [ComImport, Guid("A1011D1F-E7F5-4F22-B026-BF403574E40B"), CoClass(typeof(WACDriverClass))]
    public interface WACDriver : IVBoxDriver, _IVBoxDriverEvents_Event { }
}
