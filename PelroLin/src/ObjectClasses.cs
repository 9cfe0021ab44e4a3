/*
 * Declares managed wrappers for COM classes so the rest of the program can create and call them
 * like ordinary .NET objects. Every class is marked ComImport and carries a GUID, so constructing
 * one asks COM to activate the class registered under that identifier. Every method is an extern
 * stub whose call the runtime forwards to the COM object behind the wrapper. Most classes follow
 * one shape: a count getter returning a short, then Get, Put and Delete members keyed by a short
 * index, with a Clear member on several. Objects pass between them as interface references, and
 * the driver class takes boxes, connections, settings, events and commands the same way.
 */
namespace PelroLin {
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    /// ComImport marks the class as defined by COM, and TypeLibType FCanCreate records that clients
    /// may create it. ClassInterfaceType.None means no extra class interface is generated, so its
    /// members are reached through the interfaces it lists. The Guid is the class identifier: new
    /// VDataSetClass() asks COM to activate that class, and if nothing is registered under it the
    /// constructor throws a COMException instead of returning an object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("E0C7096B-104E-4A45-B7BC-62808151D562")]
    public class VDataSetClass : IVDataSet, VDataSet {
        
        /// <summary>
        /// The count comes back as a 16-bit short, so it can never exceed 32767, and the index
        /// parameters of GetVariable, PutVariable and DeleteVariable use the same type, so every
        /// value the count can take also fits in an index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern short GetNumberVariables();
        
        /// <summary>
        /// The returned VVariable arrives as a COM interface pointer inside a runtime callable
        /// wrapper. The COM reference is held until that wrapper is collected or passed to
        /// Marshal.ReleaseComObject, and releasing it early breaks every other managed reference to
        /// the same wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VVariable GetVariable([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The variable is marshaled as an interface pointer, so a null reference reaches the COM
        /// side as a null pointer; the In attributes mean neither argument is copied back to the
        /// caller.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void PutVariable([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VVariable variable);
        
        /// <summary>
        /// DispId 5 is the number late-bound callers pass to IDispatch::Invoke to reach this
        /// member; it has to match the COM class's own dispatch table, and changing it would send
        /// late-bound calls to a different member or to none.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void DeleteVariable([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Clear takes no arguments and returns nothing, so its effect can only be observed through
        /// other members, for example by calling GetNumberVariables again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void Clear();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("EC377B0A-D592-4692-B157-1B8B727E39FD")]
    public partial class VEventClass : IVEvent, VEvent {
        
        /// <summary>
        /// DispIds belong to each COM class separately, so 3 here names the parameter count while 3
        /// in VDataSetClass names GetVariable; numbers cannot be copied between classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern short GetNumberParameters();
        
        /// <summary>
        /// Parameters come back as VVariable, the same interface the data set hands out, so code
        /// written against VVariable reads event parameters and data set variables alike.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VVariable GetParameter([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The index is a short, so an int position must be cast; an unchecked cast wraps values
        /// above 32767, for example (short)40000 gives -25536.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void PutParameter([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VVariable param);
        
        /// <summary>
        /// Returns nothing; GetNumberParameters is the only member here that reports the list's
        /// size afterwards.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void DeleteParameter([System.Runtime.InteropServices.InAttribute()] short index);
    }

    /// <summary>
    /// Only Clear is declared directly on this wrapper. Members of IVExperiment and VExperiment are
    /// reached by casting the instance to those interfaces; the runtime answers the cast with
    /// QueryInterface on the COM object, and a cast to an interface the object does not support
    /// throws InvalidCastException.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("60238EED-A423-4CF9-AC32-525A6E95FB6F")]
    public class VExperimentClass : IVExperiment, VExperiment {
        
        /// <summary>
        /// DispId 9 is this class's own number for Clear; Clear sits at 6, 25, 4, 10 and 14 in the
        /// other classes, and each must stay as its COM class defines it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void Clear();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("384EE448-C182-4E49-8715-8DA3FF92DEF0")]
    public partial class VMeasurementSettingsClass : IVMeasurementSettings, VMeasurementSettings {
        
        /// <summary>
        /// This class exposes two indexed lists, transformations and conditions, each with its own
        /// count; an index valid for one says nothing about the other, so loops must use the
        /// matching count.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        public virtual extern short GetNumberTransformations();
        
        /// <summary>
        /// Put comes before Get in DispId order here (17 then 18), the reverse of the conditions
        /// group (Get 22, Put 23); name-based callers are unaffected, but DispId-based binding must
        /// use these exact numbers.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        public virtual extern void PutTransformation([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VTransformation trans);
        
        /// <summary>
        /// Returns a VTransformation, the same interface type VSenActClass and VPhysicalSenActClass
        /// hand out, so one piece of code can inspect transformations from any of these classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VTransformation GetTransformation([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Takes only an index, so removal is selected by position alone and no transformation
        /// reference is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(19)]
        public virtual extern void DeleteTransformation([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Conditions are counted separately from transformations; the short return bounds the
        /// count at 32767 on the managed side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern short GetNumberConditions();
        
        /// <summary>
        /// If the COM side returns the same object for two calls, the runtime hands back the same
        /// managed wrapper, so reference equality between wrappers reflects COM object identity.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VCondition GetCondition([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Passing a wrapper obtained from this or another class hands the COM side the original
        /// object's interface pointer rather than a managed copy.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern void PutCondition([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VCondition condition);
        
        /// <summary>
        /// Uses a short index like DeleteTransformation; the two differ in DispId (19 against 24)
        /// and in the list they address.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        public virtual extern void DeleteCondition([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// DispId 25 is the highest in this class; whatever Clear resets, read
        /// GetNumberTransformations and GetNumberConditions again afterwards instead of reusing
        /// earlier counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void Clear();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("0569A7C1-8269-4D59-81F2-8416BA22EA8C")]
    public partial class VPhysicalSenActClass : IVPhysicalSenAct, VPhysicalSenAct {
        
        /// <summary>
        /// This class exposes two lists, pins as VPinMode objects and default transformations as
        /// VTransformation objects, each with its own count, getter, setter and deleter.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(21)]
        public virtual extern short GetNumberPins();
        
        /// <summary>
        /// Returns a VPinMode wrapper that holds a COM reference until it is collected or released
        /// explicitly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(22)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VPinMode GetPin([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The two count and getter pairs come first (21/22 for pins, 23/24 for defaults), then the
        /// setter and deleter pairs (25/26 and 27/28), so DispIds here are not grouped by list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(23)]
        public virtual extern short GetNumberDefaultTransformations();
        
        /// <summary>
        /// The returned VTransformation has the same type that VSenActClass.PutTransformation and
        /// VMeasurementSettingsClass.PutTransformation accept.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(24)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VTransformation GetDefaultTransformation([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The pin goes in as an interface pointer with In only, so the call cannot replace the
        /// caller's reference, though the object it points to is shared with the COM side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(25)]
        public virtual extern void PutPin([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VPinMode pin);
        
        /// <summary>
        /// Removes a pin by short index; default transformation indexes form a separate sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(26)]
        public virtual extern void DeletePin([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Accepts a VTransformation like the other transformation setters; an int position must be
        /// cast to short, and values past 32767 wrap, for example (short)32768 becomes -32768.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(27)]
        public virtual extern void PutDefaultTransformation([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VTransformation transf);
        
        /// <summary>
        /// Removal by index from the default transformations only, at the highest DispId in this
        /// class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(28)]
        public virtual extern void DeleteDefaultTransformation([System.Runtime.InteropServices.InAttribute()] short index);
    }

    /// <summary>
    /// Declares only Clear directly; the members of IVRun and VRun are reached by interface cast,
    /// which the runtime resolves with QueryInterface on the COM object.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("6BDE5FA6-5EED-4996-A302-EC6E7CF8173A")]
    public class VRunClass : IVRun, VRun {
        
        /// <summary>
        /// DispId 4 is this class's number for Clear, unrelated to DispId 4 in the other classes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void Clear();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("30758A06-846E-45D5-B7A3-15D177DCE51D")]
    public partial class VSenActClass : IVSenAct, VSenAct {
        
        /// <summary>
        /// The same four-member transformation group as in VMeasurementSettingsClass, but numbered
        /// 3 to 6 and in Get-then-Put order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern short GetNumberTransformations();
        
        /// <summary>
        /// Returns the same interface type as VMeasurementSettingsClass.GetTransformation, at
        /// DispId 4 here instead of 18.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VTransformation GetTransformation([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The transformation is passed as an interface pointer with In only, so the call cannot
        /// replace the caller's reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void PutTransformation([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VTransformation trans);
        
        /// <summary>
        /// Removal is selected by the short index alone and uses DispId 6, the last in this group.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        public virtual extern void DeleteTransformation([System.Runtime.InteropServices.InAttribute()] short index);
    }

    /// <summary>
    /// Holds two indexed lists, connections and boxes. WACDriverClass.Init takes a VBox and
    /// AddConnection takes a VConnection, so objects read here through GetBox and GetConnection
    /// have the types the driver accepts.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("48EE6FDA-2C65-490E-A23A-FC0E90C8CFC7")]
    public class VSetupClass : IVSetup, VSetup {
        
        /// <summary>
        /// Connections and boxes have separate short counts, and a connection index is unrelated to
        /// a box index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern short GetNumberConnections();
        
        /// <summary>
        /// The setter precedes the getter here (DispId 5 then 6), while the box group puts its
        /// getter at 9 and its setter at 11.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern void PutConnection([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VConnection connection);
        
        /// <summary>
        /// Returns a VConnection wrapper, the type WACDriverClass.AddConnection accepts together
        /// with a channel number.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VConnection GetConnection([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Deletes a connection by its position in this list, whereas the driver's RemoveConnection
        /// addresses connections by channel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern void DeleteConnection([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The box count is a short like the connection count, and GetBox, PutBox and DeleteBox
        /// take indexes of the same type.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        public virtual extern short GetNumberBoxes();
        
        /// <summary>
        /// Returns a VBox wrapper, the type WACDriverClass.Init takes as its only argument.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VBox GetBox([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Clear has DispId 10, between GetBox and PutBox, so DispId order does not follow the
        /// grouping of members by list.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void Clear();
        
        /// <summary>
        /// The parameter is named Box with a capital letter; C# callers using named arguments must
        /// write Box: exactly, because parameter names are case-sensitive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void PutBox([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VBox Box);
        
        /// <summary>
        /// Removes a box by short index, at DispId 12, the highest in this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void DeleteBox([System.Runtime.InteropServices.InAttribute()] short index);
    }

    /// <summary>
    /// Holds two lists of VVariable objects, inputs and parameters, each with count, Get, Put and
    /// Delete members. Both lists use the same interface type, so a variable's role comes from the
    /// list it is read from or stored in, not from its type.
    /// </summary>
    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("AF564D48-31E3-4860-81ED-6D1DEAA24230")]
    public class VTransformationClass : IVTransformation, VTransformation {
        
        /// <summary>
        /// The counts and getters of the two groups interleave at DispIds 5 to 8, and the setters
        /// and deleters follow from 10 upward.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(5)]
        public virtual extern short GetNumberInputs();
        
        /// <summary>
        /// Returns an input as a VVariable, whose values can then be read one at a time through
        /// GetFloatValue or in one call through GetValues.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(6)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VVariable GetInput([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// The parameter count is independent of the input count, so each list is bounded by its
        /// own value.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(7)]
        public virtual extern short GetNumberParameters();
        
        /// <summary>
        /// Returns a parameter with the same VVariable type as an input, so the method called
        /// decides the role.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(8)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern VVariable GetParameter([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// PutParameter is DispId 10 and precedes PutInput at 11, the reverse of the getter order;
        /// callers binding by DispId must use these values.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void PutParameter([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VVariable variable);
        
        /// <summary>
        /// Handing the same wrapper to PutInput and PutParameter passes the same COM object pointer
        /// both times, not two copies.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void PutInput([System.Runtime.InteropServices.InAttribute()] short index, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VVariable inputvar);
        
        /// <summary>
        /// Removes an input by short index; parameter indexes form a separate sequence.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void DeleteInput([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Removes a parameter by short index, at DispId 13.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void DeleteParameter([System.Runtime.InteropServices.InAttribute()] short index);
        
        /// <summary>
        /// Clear is DispId 14; read GetNumberInputs and GetNumberParameters again before indexing
        /// either list after calling it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void Clear();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.GuidAttribute("D312BC92-5EB9-4BD0-8C5F-ADFCAA23741B")]
    public partial class VVariableClass : IVVariable, VVariable {
        
        /// <summary>
        /// Returns an int rather than a short, so a variable can report up to 2147483647 values,
        /// far beyond the 32767 of the short-counted lists; GetFloatValue takes an int index to
        /// match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern int GetNumberValues();
        
        /// <summary>
        /// The value is a 32-bit float with about seven significant decimal digits, so 0.1 widened
        /// to double reads as 0.10000000149011612; keep that in mind before comparing with double
        /// constants.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern float GetFloatValue([System.Runtime.InteropServices.InAttribute()] int index);
        
        /// <summary>
        /// The result is marshaled from a VARIANT, so its managed type depends on what the COM side
        /// stores: a SAFEARRAY arrives as a managed array and VT_EMPTY as null, and callers must
        /// test or cast the object before use. One call crosses the COM boundary once, instead of
        /// once per GetFloatValue call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetValues();
    }

    [System.Runtime.InteropServices.ComImportAttribute()]
    [System.Runtime.InteropServices.TypeLibTypeAttribute(System.Runtime.InteropServices.TypeLibTypeFlags.FCanCreate)]
    [System.Runtime.InteropServices.ClassInterfaceAttribute(System.Runtime.InteropServices.ClassInterfaceType.None)]
    [System.Runtime.InteropServices.ComSourceInterfacesAttribute("PelroLin._IVBoxDriverEvents\0\0")]
    [System.Runtime.InteropServices.GuidAttribute("6F7E294D-7FD7-4232-BCDC-E9D22171A775")]
    public partial class WACDriverClass : IVBoxDriver, WACDriver, _IVBoxDriverEvents_Event {
        
        /// <summary>
        /// The class also implements _IVBoxDriverEvents_Event, and ComSourceInterfaces names
        /// PelroLin._IVBoxDriverEvents in a null-separated list ending in a double null; handlers
        /// attached through that event interface are how notifications from the COM object reach
        /// managed code. Init takes the VBox as an interface pointer.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(1)]
        public virtual extern void Init([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VBox pBox);
        
        /// <summary>
        /// The channel is a short and the connection an interface pointer; the same channel number
        /// is what RemoveConnection later uses to address this connection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(2)]
        public virtual extern void AddConnection([System.Runtime.InteropServices.InAttribute()] short channel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VConnection pConnection);
        
        /// <summary>
        /// No connection object is passed, so callers must keep track of the channel number each
        /// AddConnection used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(3)]
        public virtual extern void RemoveConnection([System.Runtime.InteropServices.InAttribute()] short channel);
        
        /// <summary>
        /// Takes a VMeasurementSettings interface, such as a VMeasurementSettingsClass instance
        /// filled through its Put members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(4)]
        public virtual extern void SetMeasurementSettings([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VMeasurementSettings pMeasurementSettings);
        
        /// <summary>
        /// The states argument is marshaled as a VARIANT: a managed array becomes a SAFEARRAY, a
        /// boxed int becomes VT_I4 and null becomes VT_EMPTY. The signature fixes only the VARIANT,
        /// not its contents. DispIds jump from 4 to 9 here, so they must be copied exactly rather
        /// than assumed consecutive.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(9)]
        public virtual extern void SetStates([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object states);
        
        /// <summary>
        /// Passes a VEvent as an interface pointer; its parameters are the VVariable objects
        /// handled through VEventClass's indexed members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(10)]
        public virtual extern void UpdateEvent([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VEvent pEvent);
        
        /// <summary>
        /// The command is marshaled as an interface pointer with In only, like the other object
        /// arguments of this class.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(11)]
        public virtual extern void DoCommand([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)] VCommand pCommand);
        
        /// <summary>
        /// Reset takes no arguments and returns nothing, so any state change can only be observed
        /// through other calls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(12)]
        public virtual extern void Reset();
        
        /// <summary>
        /// Quit does not release the managed wrapper's COM reference; that happens only when the
        /// wrapper is collected or passed to Marshal.ReleaseComObject.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(13)]
        public virtual extern void Quit();
        
        /// <summary>
        /// The level is a VARIANT, so one signature accepts, for example, a boxed double as VT_R8
        /// or a boxed bool as VT_BOOL; the short channel matches the channel type of AddConnection
        /// and RemoveConnection.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(14)]
        public virtual extern void SetLevel([System.Runtime.InteropServices.InAttribute()] short channel, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)] object level);
        
        /// <summary>
        /// Both strings are marshaled as BSTRs, and a null string arrives as a null BSTR. The
        /// result comes back from a VARIANT, so a SAFEARRAY becomes a managed array that the caller
        /// must cast before use.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(15)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Struct)]
        public virtual extern object GetObjectIDs([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType);
        
        /// <summary>
        /// Takes the same objType and subType strings as GetObjectIDs plus an ID string, and
        /// returns a StringTable interface wrapper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(16)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.Interface)]
        public virtual extern StringTable GetObjectDetails([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// The result is marshaled as a bare IUnknown, so the managed object exposes no members
        /// until cast; the cast triggers QueryInterface and throws InvalidCastException if the COM
        /// object lacks that interface.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(17)]
        [return: System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)]
        public virtual extern object GetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ID);
        
        /// <summary>
        /// The object argument goes in as IUnknown, so a wrapper obtained from GetObject can be
        /// handed back unchanged; ID carries both In and Out attributes while the other two strings
        /// are In only.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.InternalCall)]
        [System.Runtime.InteropServices.DispIdAttribute(18)]
        public virtual extern void SetObject([System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string objType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string subType, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.OutAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.BStr)] string ID, [System.Runtime.InteropServices.InAttribute()] [System.Runtime.InteropServices.MarshalAsAttribute(System.Runtime.InteropServices.UnmanagedType.IUnknown)] object anObject);
    }
}
