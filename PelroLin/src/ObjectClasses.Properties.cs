/*
 * Supplies the property half of several partial COM wrapper classes. Each accessor is an extern
 * InternalCall that the runtime routes to the underlying COM object, and each DispId matches the
 * one the interface in ObjectInterfaces.cs gives the same property. WACDriverClass receives its
 * five driver events here in the same way.
 */
namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The properties of the wrappers whose methods ObjectClasses.cs declares. A variable
    /// has a name and a value (a VARIANT), as button events carry them.
    /// </summary>
    public partial class VVariableClass
    {
        /// <summary>
        /// Name crosses the boundary as a BSTR in both directions.
        /// </summary>
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Value is marshaled as a VARIANT, so a boxed int, double or string, or a COM object, is
        /// converted to the matching VARIANT type on set and boxed again on get.
        /// </summary>
        [DispId(2)]
        public virtual extern object Value { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
    }

    public partial class VEventClass
    {
        /// <summary>
        /// DispId 1 here is the same id IVEvent gives Name, so late-bound and interface calls reach
        /// the same property.
        /// </summary>
        [DispId(1)]
        public virtual extern string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    public partial class VMeasurementSettingsClass
    {
        /// <summary>
        /// Kind, NrSamples, SampleTime and TotalTime use DispIds 1 to 4, exactly as
        /// IVMeasurementSettings declares them.
        /// </summary>
        [DispId(1)]
        public virtual extern string Kind { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// NrSamples is a 32-bit int, unlike the short counts the collection getters return.
        /// </summary>
        [DispId(2)]
        public virtual extern int NrSamples { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(3)]
        public virtual extern double SampleTime { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(4)]
        public virtual extern double TotalTime { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
    }

    public partial class VSenActClass
    {
        /// <summary>
        /// PhysicalSenAct is passed as an interface pointer typed by the VPhysicalSenAct coclass
        /// interface.
        /// </summary>
        [DispId(1)]
        public virtual extern VPhysicalSenAct PhysicalSenAct { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    public partial class VPhysicalSenActClass
    {
        /// <summary>
        /// HWInterfaceType is a BSTR-marshaled string.
        /// </summary>
        [DispId(1)]
        public virtual extern string HWInterfaceType { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// The driver's events; the runtime serves them through _IVBoxDriverEvents_EventProvider.
    /// </summary>
    public partial class WACDriverClass
    {
        /// <summary>
        /// These five events use the same delegate types as the events of MoWayDriverClass and
        /// RoboTXDriverClass.
        /// </summary>
        public virtual extern event _IVBoxDriverEvents_DataEventHandler Data;
        public virtual extern event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        public virtual extern event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        public virtual extern event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        public virtual extern event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
