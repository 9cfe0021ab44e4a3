/*
 * Declares the creatable COM class behind MoLabDriver, with the same members, DispIds and events
 * as LEGODriverClass and LabProDriverClass. It writes them with short attribute names and its
 * DispIds in eight-digit hex. Every member is extern with InternalCall, so the runtime forwards
 * each call through IVBoxDriver to the native object and raises the events from its
 * _IVBoxDriverEvents callbacks.
 */
namespace PelroLin
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  [ComImport()]
  [Guid("BE4AD54E-CEA6-48B7-B67D-44114A61363E")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class MoLabDriverClass : IVBoxDriver, MoLabDriver, _IVBoxDriverEvents_Event
  {
    /// <summary>
    /// Read the hex DispIds as decimal: 0x00000001 is 1 and 0x0000000A is 10, so the numbers match
    /// IVBoxDriver one for one.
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
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000004)]
    public virtual extern void SetMeasurementSettings([In] [MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
    
    /// <summary>
    /// 0x00000009 follows 0x00000004 with no members for 5 to 8, matching IVBoxDriver. states
    /// crosses as a VARIANT.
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
    /// 0x0000000E is DispId 14. channel is the same short that AddConnection and RemoveConnection
    /// take.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000E)]
    public virtual extern void SetLevel([In] short channel, [In] [MarshalAs(UnmanagedType.Struct)] object level);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x0000000F)]
    [return: MarshalAs(UnmanagedType.Struct)]
    public virtual extern object GetObjectIDs([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType);
    
    /// <summary>
    /// 0x00000010 is 16, the DispId written as 16 in LEGODriverClass and as 0x10 in IVBoxDriver.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000010)]
    [return: MarshalAs(UnmanagedType.Interface)]
    public virtual extern StringTable GetObjectDetails([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType, [In] [MarshalAs(UnmanagedType.BStr)] string ID);
    
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000011)]
    [return: MarshalAs(UnmanagedType.IUnknown)]
    public virtual extern object GetObject([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType, [In] [MarshalAs(UnmanagedType.BStr)] string ID);
    
    /// <summary>
    /// 0x00000012 is 18, the last DispId. ID is In and Out, and anObject is a bare IUnknown.
    /// </summary>
    [MethodImpl(MethodImplOptions.InternalCall)]
    [DispId(0x00000012)]
    public virtual extern void SetObject([In] [MarshalAs(UnmanagedType.BStr)] string objType, [In] [MarshalAs(UnmanagedType.BStr)] string subType, [In] [Out] [MarshalAs(UnmanagedType.BStr)] string ID, [In] [MarshalAs(UnmanagedType.IUnknown)] object anObject);
    
    /// <summary>
    /// These are extern events, so handlers are attached and detached by the runtime, not by code
    /// here.
    /// </summary>
    public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
    public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
    public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
    public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
    public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
  }
}
