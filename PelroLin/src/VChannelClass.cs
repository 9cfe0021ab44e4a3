/*
 * Wraps a native channel holding two indexed lists, output lines and input lines. Each list has a
 * count plus Get, Put and Delete calls keyed by a 16-bit index. VBoxClass hands these channels out
 * through GetChannel and takes them in through PutChannel.
 */
namespace PelroLin
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for a native channel.
    /// </summary>
    [Guid("9005D87C-80A2-4FA7-8D7B-21180B404C73"), ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FCanCreate), ComImport]
    public class VChannelClass : IVChannel, VChannel
    {
        /// <summary>
        /// Dispatch ids start at 6; ids 1 through 5 are not used by this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        public virtual extern short GetNumberOutputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        public virtual extern short GetNumberInputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VOutputLine GetOutputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern VInputLine GetInputLine([In] short index);
        /// <summary>
        /// Put and Delete take only an index. The native object decides which indexes are valid,
        /// and GetNumberInputLines and GetNumberOutputLines report the counts.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        public virtual extern void PutInputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VInputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        public virtual extern void DeleteInputLine([In] short index);
        [DispId(12), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void PutOutputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VOutputLine pLine);
        [DispId(13), MethodImpl(MethodImplOptions.InternalCall)]
        public virtual extern void DeleteOutputLine([In] short index);
    }
}
