namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Wrapper for a native pin of a physical sensor or actuator.
    /// </summary>
    [ComImport, Guid("ED662F1F-5836-4A71-A24A-A2853F63415D"), TypeLibType(TypeLibTypeFlags.FCanCreate), ClassInterface(ClassInterfaceType.None)]
    public class VPinModeClass : IVPinMode, VPinMode
    {
        [DispId(1)]
        public virtual extern VVariable Signal { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }
}
