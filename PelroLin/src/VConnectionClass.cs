/*
 * Describes one channel's connection as native properties that are read and written through COM,
 * with no managed state. The simulated CoachLab driver names each variable of its Data by
 * ChannelName, so that property ties readings back to their connection.
 */
namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for a native connection, added to a driver channel by AddConnection.
    /// </summary>
    [ComImport, Guid("425361D9-8F06-41F0-8D03-54BC9D512B47"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class VConnectionClass : IVConnection, VConnection
    {
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string ChannelName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// A 16-bit short, not a bool.
        /// </summary>
        [DispId(3)]
        public virtual extern short IgnoreCalibration { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// SenAct crosses as an interface pointer, so setting it passes the given VSenAct object's
        /// pointer to the native connection.
        /// </summary>
        [DispId(4)]
        public virtual extern VSenAct SenAct { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
