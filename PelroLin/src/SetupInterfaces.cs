/*
 * Declares COM-imported interfaces through which managed code calls methods on an external COM
 * component. None of the members has a managed body: each call is forwarded to the underlying COM
 * object. Strings cross as BSTR, object values as VARIANT, and the V-prefixed types as interface
 * pointers. Every collection except the values in IVVariable follows one pattern: a GetNumber
 * count method, then an indexed Get, Put and Delete, all taking short indices. Each interface
 * Guid, member order and DispId must match the server's own definitions, so none of these can be
 * changed on the managed side alone.
 */
namespace PelroLin
{
    /// <summary>
    /// ComImport with a Guid means the runtime builds no implementation here. Casting a COM wrapper
    /// to this interface asks the object for exactly this interface ID, so a mismatched Guid makes
    /// the cast fail. The TypeLibType value is carried over as a raw number and should be left as
    /// it is.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("ABE0D00D-896C-4A94-980D-E6F353EBF0F0")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IVPhysicalSenAct
    {
        /// <summary>
        /// Both accessors marshal the string as a BSTR. Without an explicit interface-type
        /// attribute the interface is dual, so the getter and setter take consecutive slots in
        /// declaration order, and late-bound callers reach both through DispId 1.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string HWInterfaceType { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// The DispIds jump from 1 to 21 here; that causes no problem, because each DispId only has
        /// to equal the number the server assigns to this member. A late-bound call to
        /// GetNumberPins dispatches with id 21.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        short GetNumberPins();

        /// <summary>
        /// The returned interface pointer is wrapped in a runtime-callable wrapper typed as
        /// VPinMode. The index is marked In, so nothing is copied back into it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VPinMode GetPin([System.Runtime.InteropServices.InAttribute()] short index);

        /// <summary>
        /// Pairs with GetDefaultTransformation in the same way GetNumberPins pairs with GetPin:
        /// read the short count first, then use it as the loop bound.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        short GetNumberDefaultTransformations();

        /// <summary>
        /// The result is marshaled as an interface pointer, as with GetPin. The short index
        /// parameter and the short count from the method above share one range.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VTransformation GetDefaultTransformation([System.Runtime.InteropServices.InAttribute()] short index);

        /// <summary>
        /// Both parameters are In-only. The caller's VPinMode goes to the server as an interface
        /// pointer and nothing flows back through the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        void PutPin([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VPinMode pin);

        /// <summary>
        /// The index has the same short type that GetNumberPins returns, so a count read there can
        /// bound loops over GetPin, PutPin and DeletePin without conversion.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        void DeletePin([System.Runtime.InteropServices.InAttribute()] short index);

        /// <summary>
        /// Declared before DeleteDefaultTransformation, and that order fixes their vtable slots.
        /// Swapping the two declarations would send early-bound calls to the wrong server method
        /// even though the DispIds stay correct.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        void PutDefaultTransformation([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VTransformation transf);

        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        void DeleteDefaultTransformation([System.Runtime.InteropServices.InAttribute()] short index);
    }
    
    /// <summary>
    /// A separate COM interface with its own Guid, so a wrapper implements it only if the server
    /// object reports this interface ID.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("CBF02E9C-07AD-4B5F-80C9-8A891F90A493")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IVRun
    {
        /// <summary>
        /// Uses DispId 4, which IVSenAct.GetTransformation and IVSetup.GetNumberConnections also
        /// use. DispIds are scoped to one interface, so these values never clash.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        void Clear();
    }
    
    /// <summary>
    /// Holds a physical sensor-actuator reference and an indexed list of transformations, following
    /// the shared count, get, put and delete pattern.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("7B712AE3-2852-478E-8E59-B705B4314535")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IVSenAct
    {
        /// <summary>
        /// Both directions marshal the VPhysicalSenAct as an interface pointer. The setter's
        /// parameter is In, so assigning passes the caller's object to the server without any
        /// copy-back.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        VPhysicalSenAct PhysicalSenAct { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] set; }
        
        /// <summary>
        /// The short count bounds the indices that GetTransformation, PutTransformation and
        /// DeleteTransformation accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        short GetNumberTransformations();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VTransformation GetTransformation([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Uses the same In-only interface marshaling as PutPin on IVPhysicalSenAct. The caller's
        /// VTransformation is handed to the server as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void PutTransformation([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VTransformation trans);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        void DeleteTransformation([System.Runtime.InteropServices.InAttribute()] short index);
    }
    
    /// <summary>
    /// Manages two independent indexed lists: connections come first in declaration order, then
    /// boxes. The slot order of the two lists is fixed by this declaration sequence.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C5EA9D7E-0F3B-447C-8D19-0A5CE0893A4F")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IVSetup
    {
        /// <summary>
        /// Counts only connections. Boxes have their own count in GetNumberBoxes, so an index valid
        /// for one list says nothing about the other.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        short GetNumberConnections();
        
        /// <summary>
        /// Unlike the box methods, Put is declared before Get here. That order, not the DispId,
        /// sets the early-bound slot.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        void PutConnection([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VConnection connection);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VConnection GetConnection([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Takes the same short index type returned by GetNumberConnections.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        void DeleteConnection([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Starts the box list at DispId 8, right after the connection methods at 4 to 7.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        short GetNumberBoxes();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VBox GetBox([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Sits between GetBox and PutBox in declaration order, so it holds the vtable slot between
        /// them. Moving it would shift the slots of PutBox and DeleteBox.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void Clear();
        
        /// <summary>
        /// The parameter name Box starts with a capital letter, unlike the others. Only the
        /// position and the marshaling matter to the COM call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void PutBox([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VBox Box);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void DeleteBox([System.Runtime.InteropServices.InAttribute()] short index);
    }
    
    /// <summary>
    /// Holds two indexed lists of VVariable, inputs and parameters, plus a Clear. Each list has its
    /// own count method.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("C2022BBE-B2D0-4EE0-9F15-183CE75A20FB")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IVTransformation
    {
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        short GetNumberInputs();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VVariable GetInput([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The DispIds skip from 8 to 10 after GetParameter. Again, each value only has to equal
        /// the server's number for that member.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        short GetNumberParameters();
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        VVariable GetParameter([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Declared before PutInput even though parameters come after inputs elsewhere in this
        /// interface. Keep this order, since it fixes the vtable slots.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        void PutParameter([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VVariable variable);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        void PutInput([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VVariable inputvar);
        
        /// <summary>
        /// Indexes into the input list only, using the range given by GetNumberInputs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        void DeleteInput([System.Runtime.InteropServices.InAttribute()] short index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        void DeleteParameter([System.Runtime.InteropServices.InAttribute()] short index);
        
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        void Clear();
    }
    
    /// <summary>
    /// The only interface here with int counts and indices. Its values are reached through one
    /// VARIANT property, per-element float reads and a bulk VARIANT read.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.GuidAttribute("509D80A3-DD02-4103-B5B9-0ED22DB61F57")]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(((short)(4160)))]
    public interface IVVariable
    {
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        string Name { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] set; }
        
        /// <summary>
        /// UnmanagedType.Struct on an object marshals it as a VARIANT. The managed type you receive
        /// depends on the VARIANT type at run time: for example, a single-precision float arrives
        /// as float and a SAFEARRAY arrives as a System.Array.
        /// </summary>
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        object Value { [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] get; [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)] [param: System.Runtime.InteropServices.InAttribute(), System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] set; }
        
        /// <summary>
        /// Returns int, not short, so the element range goes past the 32767 limit that applies to
        /// the other interfaces' counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        int GetNumberValues();
        
        /// <summary>
        /// The index is an int to match GetNumberValues. Each call crosses the COM boundary for a
        /// single float, so reading n elements this way costs n calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        float GetFloatValue([System.Runtime.InteropServices.InAttribute()] int index);

        /// <summary>
        /// The result comes back as a VARIANT, like Value, so callers must check its run-time type
        /// before casting. One call fetches everything, instead of looping over GetFloatValue.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        object GetValues();
    }
}
