/*
 * Declares a COM class whose methods are all extern InternalCall stubs. Creating it with new asks
 * COM to instantiate the class registered under the Guid above, and the runtime forwards each call
 * to that native object by its DispId. The methods take the box, connections, measurement
 * settings, events and commands typed by the interfaces in ObjectInterfaces.cs. The five events of
 * _IVBoxDriverEvents are how the native object calls back into managed handlers.
 */
namespace PelroLin
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;

  /// <summary>
  /// This has the same members and DispIds as MoLabDriverClass but a different CLSID, so each
  /// driver is created and registered on its own.
  /// </summary>
  [ComImport()]
  [Guid("8A2725FC-4350-44FE-A0C7-E404FCA21E2E")]
  [ClassInterface(ClassInterfaceType.None)]
  [ComSourceInterfaces("PelroLin._IVBoxDriverEvents\0\0")]
  [TypeLibType(TypeLibTypeFlags.FCanCreate)]
  public class MoWayDriverClass : IVBoxDriver, MoWayDriver, _IVBoxDriverEvents_Event
  {
        /// <summary>
        /// Init takes the VBox as an interface pointer, so the driver sees the box's channels and
        /// digital lines through IVBox's getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(1)]
        public virtual extern void Init([In()] [MarshalAs(UnmanagedType.Interface)] VBox pBox);
        
        /// <summary>
        /// AddConnection and RemoveConnection address a connection by a 16-bit channel number, the
        /// same short type IVBox uses for channel indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void AddConnection([In()] short channel, [In()] [MarshalAs(UnmanagedType.Interface)] VConnection pConnection);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void RemoveConnection([In()] short channel);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(4)]
        public virtual extern void SetMeasurementSettings([In()] [MarshalAs(UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        
        /// <summary>
        /// A parameter marshaled as UnmanagedType.Struct is a VARIANT, so SetStates accepts any
        /// value a VARIANT can hold, such as a boxed number, a string or an array.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(9)]
        public virtual extern void SetStates([In()] [MarshalAs(UnmanagedType.Struct)] object states);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(10)]
        public virtual extern void UpdateEvent([In()] [MarshalAs(UnmanagedType.Interface)] VEvent pEvent);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(11)]
        public virtual extern void DoCommand([In()] [MarshalAs(UnmanagedType.Interface)] VCommand pCommand);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(12)]
        public virtual extern void Reset();
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(13)]
        public virtual extern void Quit();
        
        /// <summary>
        /// SetLevel pairs a short channel with a VARIANT level, so the level's type is whatever the
        /// caller boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(14)]
        public virtual extern void SetLevel([In()] short channel, [In()] [MarshalAs(UnmanagedType.Struct)] object level);
        
        /// <summary>
        /// The query methods take an object type string and a subtype string; GetObjectIDs returns
        /// a single VARIANT, and GetObjectDetails and GetObject also take an ID string.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(15)]
        [return: MarshalAs(UnmanagedType.Struct)]
        public virtual extern object GetObjectIDs([In()] [MarshalAs(UnmanagedType.BStr)] string objType, [In()] [MarshalAs(UnmanagedType.BStr)] string subType);
        
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(16)]
        [return: MarshalAs(UnmanagedType.Interface)]
        public virtual extern StringTable GetObjectDetails([In()] [MarshalAs(UnmanagedType.BStr)] string objType, [In()] [MarshalAs(UnmanagedType.BStr)] string subType, [In()] [MarshalAs(UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// GetObject returns a bare IUnknown, so the caller must cast the result to the interface
        /// it expects, which makes the runtime call QueryInterface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(17)]
        [return: MarshalAs(UnmanagedType.IUnknown)]
        public virtual extern object GetObject([In()] [MarshalAs(UnmanagedType.BStr)] string objType, [In()] [MarshalAs(UnmanagedType.BStr)] string subType, [In()] [MarshalAs(UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// SetObject takes the same three strings as GetObject, plus the object itself as an
        /// IUnknown.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall)]
        [DispId(18)]
        public virtual extern void SetObject([In()] [MarshalAs(UnmanagedType.BStr)] string objType, [In()] [MarshalAs(UnmanagedType.BStr)] string subType, [In()] [Out()] [MarshalAs(UnmanagedType.BStr)] string ID, [In()] [MarshalAs(UnmanagedType.IUnknown)] object anObject);
        
        /// <summary>
        /// The runtime supplies add and remove for these extern events through the
        /// _IVBoxDriverEvents_Event interface the class implements, connecting handlers to the
        /// source interface named in ComSourceInterfaces, whose string ends with a double null.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
  }
}
