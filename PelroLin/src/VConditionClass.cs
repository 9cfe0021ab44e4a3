/*
 * Wraps a native condition holding an indexed list of VEvent objects, read with GetNumberEvents
 * and GetEvent and changed with PutEvent and DeleteEvent.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, TypeLibType(TypeLibTypeFlags.FCanCreate), Guid("894D2434-A8EF-48C3-ADDC-9D8237983126"), ClassInterface(ClassInterfaceType.None)]
    public class VConditionClass : IVCondition, VCondition
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        public virtual extern short GetNumberEvents();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VEvent GetEvent([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        public virtual extern void PutEvent([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VEvent @event);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern void DeleteEvent([In] short index);
    }
}
