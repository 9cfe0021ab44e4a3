/*
 * Holds a command as two native strings: each get and set of Name and Body is one COM call, so no
 * managed copy exists. The simulated CoachLab driver raises Error 3 for any command it is given.
 */
namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for a native command object, sent to the driver by DoCommand.
    /// </summary>
    [ComImport, Guid("0F466A3D-A0CB-4FC6-92A3-B65E1D181B63"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class VCommandClass : IVCommand, VCommand
    {
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        public virtual extern string Body { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }
}
