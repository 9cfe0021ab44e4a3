/*
 * Wraps a native COM table of string pairs, the type a driver's GetObjectDetails returns; every
 * call crosses to the native object, and no entries are held in managed memory.
 */
namespace PelroLin
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport()]
  [ClassInterface(ClassInterfaceType.None)]
  [Guid("3DD661CC-27D4-483E-BD11-CE7876150EDB")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class StringTableClass : IStringTable, StringTable
  {
    /// <summary>
    /// Key and value cross as BSTRs.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000001)]
    public virtual extern void Put([In] [MarshalAs(UnmanagedType.BStr)] string key, [In] [MarshalAs(UnmanagedType.BStr)] string Value);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000002)]
    [return: MarshalAs(UnmanagedType.BStr)]
    public virtual extern string Get([In] [MarshalAs(UnmanagedType.BStr)] string key);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000003)]
    public virtual extern void Clear();
    
    /// <summary>
    /// The count comes back as a 16-bit short.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000004)]
    public virtual extern short Size();
  }
}
