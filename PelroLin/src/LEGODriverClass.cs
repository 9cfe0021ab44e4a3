/*
 * Binds the LEGO driver's native COM class to managed code, so that new LEGODriver() or new
 * LEGODriverClass() activates the object registered under the class's Guid attribute. Every method
 * is extern with InternalCall and has no managed body. The runtime forwards each call through
 * IVBoxDriver, which LEGODriver also inherits, so one set of members serves both. The five events
 * stand for callbacks of the _IVBoxDriverEvents source interface listed in ComSourceInterfaces,
 * whose string ends in two null characters as that attribute's list format requires.
 */
namespace PelroLin
{
    /// <summary>
    /// FCanCreate marks this as a creatable coclass that can be instantiated with new through
    /// its Guid.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CF9B5574-CD03-43EF-96D6-0B79640E9690")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("PelroLin._IVBoxDriverEvents\0\0")]
    public class LEGODriverClass : IVBoxDriver, LEGODriver, _IVBoxDriverEvents_Event
    {
        
        /// <summary>
        /// A call on this class is carried out through the IVBoxDriver member it implements, so
        /// each signature, marshaling attribute and DispId here must stay identical to the
        /// interface. Init has DispId 1 and hands the driver its box as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VBox pBox);
        
        /// <summary>
        /// channel is a 16-bit short, the same channel number that RemoveConnection and SetLevel
        /// take. pConnection crosses as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void AddConnection([System.Runtime.InteropServices.InAttribute()] short channel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VConnection pConnection);
        
        /// <summary>
        /// Names the connection by channel alone, in the short form AddConnection used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void RemoveConnection([System.Runtime.InteropServices.InAttribute()] short channel);
        
        /// <summary>
        /// The marshaler passes a pointer to the caller's VMeasurementSettings object, not a copy
        /// of its data, as it does for every Interface parameter in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void SetMeasurementSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);

        /// <summary>
        /// DispIds jump from 4 to 9 here, as in IVBoxDriver. states crosses as a VARIANT, so the
        /// managed object must be of a type the marshaler can put into one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SetStates([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object states);
        
        /// <summary>
        /// pEvent, like pCommand below, is passed as a COM interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void UpdateEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VEvent pEvent);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void DoCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VCommand pCommand);
        
        /// <summary>
        /// No member sets PreserveSig, so when the driver returns a failing HRESULT from Reset or
        /// any other method, the runtime throws it as an exception instead of handing back the
        /// code.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void Reset();
        
        /// <summary>
        /// From 9 to 18 the DispIds run without gaps, so a member added among them needs a number
        /// outside that run or it would clash with an existing one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Quit();
        
        /// <summary>
        /// level is a VARIANT like states in SetStates.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void SetLevel([System.Runtime.InteropServices.InAttribute()] short channel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object level);
        
        /// <summary>
        /// The VARIANT result arrives as a plain object whose type depends on the driver, so the
        /// caller must test it before use. A null objType or subType crosses as a null BSTR.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetObjectIDs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType);
        
        /// <summary>
        /// DispId 16 here equals the 0x10 that IVBoxDriver writes in hex. The lookup takes the same
        /// objType and subType as GetObjectIDs plus an ID, and answers a StringTable interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StringTable GetObjectDetails([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// The result is a raw IUnknown wrapped as object. Casting it to the interface the caller
        /// expects makes the runtime call QueryInterface, and the cast throws InvalidCastException
        /// if the object lacks that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// anObject goes over as a bare IUnknown, the same form GetObject returns, so an object
        /// fetched there can be handed back here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void SetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object anObject);
        
        /// <summary>
        /// These five events come from _IVBoxDriverEvents_Event. Because they are extern, adding or
        /// removing a handler is done by the runtime, not by code in this class.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
