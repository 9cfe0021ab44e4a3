/*
 * Declares a second COM driver class with the same member list as MoWayDriverClass: DispIds 1 to 4
 * and 9 to 18, and the same five events. Only the Guid and the coclass interface RoboTXDriver
 * differ, so new RoboTXDriverClass() makes COM instantiate a separate registered class. Every
 * method is an extern InternalCall the runtime forwards to the native object.
 */
namespace PelroLin
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// ClassInterface None means no class interface is generated, and FCanCreate marks the class as
  /// creatable with new.
  /// </summary>
  [ComImport()]
  [Guid("B53B7D0F-69C6-4B6E-AB7D-82E5C368C2CA")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class RoboTXDriverClass : IVBoxDriver, RoboTXDriver, _IVBoxDriverEvents_Event
  {
    /// <summary>
    /// The DispIds here are written in hex; 0x0000000A to 0x00000012 are 10 to 18, matching
    /// MoWayDriverClass's decimal ids.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000001)]
    public virtual extern void Init([In] [MarshalAs(UnmanagedType.Interface)] VBox pBox);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000002)]
    public virtual extern void AddConnection([In] short channel, [In] [MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000003)]
    public virtual extern void RemoveConnection([In] short channel);
    
    /// <summary>
    /// The settings are passed as a VMeasurementSettings interface pointer.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000004)]
    public virtual extern void SetMeasurementSettings([In] [MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
    
    /// <summary>
    /// States travel as one VARIANT, so any VARIANT-compatible value can be passed.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000009)]
    public virtual extern void SetStates([In] [MarshalAs(UnmanagedType.Struct)] object states);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000A)]
    public virtual extern void UpdateEvent([In] [MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000B)]
    public virtual extern void DoCommand([In] [MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000C)]
    public virtual extern void Reset();
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000D)]
    public virtual extern void Quit();
    
    /// <summary>
    /// The level is a VARIANT, paired with a short channel number.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000E)]
    public virtual extern void SetLevel([In] short channel, [In] [MarshalAs(UnmanagedType.Struct)] object level);
    
    /// <summary>
    /// GetObjectIDs returns its result in a single VARIANT, selected by a type string and a subtype
    /// string.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000F)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetObjectIDs([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000010)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern StringTable GetObjectDetails([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType, [In] [MarshalAs(UnmanagedType.BStr)] string ID);
    
    /// <summary>
    /// The returned IUnknown must be cast by the caller to the interface it expects.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000011)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    public virtual extern object GetObject([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType, [In] [MarshalAs(UnmanagedType.BStr)] string ID);
    
    /// <summary>
    /// SetObject takes the same type, subtype and ID strings as GetObject, plus the object as an
    /// IUnknown.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000012)]
    public virtual extern void SetObject([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType, [In] [Out] [MarshalAs(UnmanagedType.BStr)] string ID, [In] [MarshalAs(UnmanagedType.IUnknown)] object anObject);
    
    /// <summary>
    /// The runtime implements these extern events through _IVBoxDriverEvents_Event, attaching
    /// handlers to the _IVBoxDriverEvents source interface.
    /// </summary>
    public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
    public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
    public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
    public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
    public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
  }
}
