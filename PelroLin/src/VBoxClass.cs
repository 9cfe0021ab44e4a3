/*
 * Wraps a native box object holding indexed collections of channels, digital output lines and
 * digital input lines, along with Name and Options properties. Each collection has a count getter
 * and Get, Put and Delete calls keyed by a 16-bit index, while Clear acts on the object as a
 * whole. VBoxClass implements VBox, the type the drivers' Init method takes.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ComImport, Guid("AD88E9F2-E215-410D-A287-A25C99E615C5"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class VBoxClass : IVBox, VBox
    {
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Options is a VARIANT on both get and set, so the value read back is a managed object
        /// whose type is decided by native code.
        /// </summary>
        [DispId(2)]
        public virtual extern object Options { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern short GetNumberChannels();
        /// <summary>
        /// Indexes are 16-bit shorts, so they cannot exceed 32767. The native object decides which
        /// indexes are valid, and GetNumberChannels reports how many channels it holds.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        public virtual extern void PutChannel([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VChannel channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VChannel GetChannel([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void DeleteChannel([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern short GetNumberDigitalOutputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VOutputLine GetDigitalOutputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        public virtual extern short GetNumberDigitalInputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VInputLine GetDigitalInputLine([In] short index);
        /// <summary>
        /// Dispatch ids here do not follow declaration order: PutDigitalInputLine is 0x11 while
        /// DeleteDigitalInputLine is 20 (0x14). Ids 3 through 6, 12 and 14 are not used by this
        /// class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        public virtual extern void PutDigitalInputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VInputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        public virtual extern void DeleteDigitalOutputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        public virtual extern void PutDigitalOutputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VOutputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        public virtual extern void DeleteDigitalInputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        public virtual extern void Clear();
    }
}
