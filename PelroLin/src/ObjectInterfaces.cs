/*
 * Declares the COM interfaces through which the driver and its caller exchange the box
 * description, measurement settings, connections, events, data sets and commands. None of them
 * sets InterfaceType, so each is used as a dual interface: calls go through the vtable in
 * declaration order, and members must keep that order even where DispIds run differently.
 * TypeLibType 4160 is FDual (64) plus FDispatchable (4096). Collections are exposed as a short
 * count getter plus Get, Put and Delete by short index, and several also offer Clear.
 */
namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// The box: its name, its options, and its channels and digital lines by 16-bit index.
    /// </summary>
    [ComImport, Guid("4CE0582D-A3C2-43ED-AB1A-80C0F93C30BC"), TypeLibType((short) 4160)]
    public interface IVBox
    {
        /// <summary>
        /// Each property takes vtable slots in accessor order, get then set, so Name takes two
        /// slots ahead of Options.
        /// </summary>
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// The options travel as one VARIANT holding the list of VOption objects.
        /// </summary>
        [DispId(2)]
        object Options { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Struct)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Struct)] set; }
        /// <summary>
        /// A short return caps channel counts and indexes at 32767.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        short GetNumberChannels();
        /// <summary>
        /// PutChannel takes an index together with a VChannel pointer, while GetChannel and
        /// DeleteChannel take the index alone.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        void PutChannel([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VChannel channel);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VChannel GetChannel([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void DeleteChannel([In] short index);
        /// <summary>
        /// In hex, 0x10 to 0x13 are 16 to 19 and 0x15 is 21. DispIds therefore run from 15 through
        /// 21 across the digital-line members and Clear, while their declaration order, not the
        /// ids, fixes each vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        short GetNumberDigitalOutputLines();
        /// <summary>
        /// VOutputLine declares no members, so a line returned here can only be held or passed back
        /// into a Put method.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VOutputLine GetDigitalOutputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(15)]
        short GetNumberDigitalInputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x10)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VInputLine GetDigitalInputLine([In] short index);
        /// <summary>
        /// PutDigitalInputLine at DispId 17 is declared between the getter and
        /// DeleteDigitalOutputLine, and that position is its vtable slot.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x11)]
        void PutDigitalInputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VInputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x12)]
        void DeleteDigitalOutputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x13)]
        void PutDigitalOutputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VOutputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(20)]
        void DeleteDigitalInputLine([In] short index);
        /// <summary>
        /// Clear has DispId 0x15, which is 21.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(0x15)]
        void Clear();
    }

    /// <summary>
    /// A channel of the box with its input and output lines.
    /// </summary>
    [ComImport, Guid("4163B31B-3D8D-49FC-BEC9-7407D9600DEA"), TypeLibType((short) 4160)]
    public interface IVChannel
    {
        /// <summary>
        /// Channel lines follow the same count, get, put and delete scheme as the box, with short
        /// counts and indexes.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        short GetNumberOutputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(7)]
        short GetNumberInputLines();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(8)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VOutputLine GetOutputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VInputLine GetInputLine([In] short index);
        /// <summary>
        /// As on the box, Put and Delete for input lines come before those for output lines in the
        /// vtable.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(10)]
        void PutInputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VInputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(11)]
        void DeleteInputLine([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(12)]
        void PutOutputLine([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VOutputLine pLine);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(13)]
        void DeleteOutputLine([In] short index);
    }

    /// <summary>
    /// A condition of a measurement: the events that make it up.
    /// </summary>
    [ComImport, Guid("87157A09-7891-45F2-8F69-B49CE66A14B8"), TypeLibType((short) 4160)]
    public interface IVCondition
    {
        /// <summary>
        /// A condition's events are counted and indexed with shorts, starting at DispId 2.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        short GetNumberEvents();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VEvent GetEvent([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void PutEvent([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VEvent @event);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void DeleteEvent([In] short index);
    }

    /// <summary>
    /// The measured data the driver sends: one variable per channel, each with its values.
    /// </summary>
    [ComImport, Guid("5EFDBB6C-9C68-4F5B-B89E-0F2E404568C1"), TypeLibType((short) 4160)]
    public interface IVDataSet
    {
        /// <summary>
        /// Data set variables are counted, read, written and deleted by short index, and Clear has
        /// DispId 6.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        short GetNumberVariables();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VVariable GetVariable([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        void PutVariable([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VVariable variable);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void DeleteVariable([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void Clear();
    }

    /// <summary>
    /// A named event with its parameters, each a VVariable; sent to the driver by UpdateEvent
    /// and raised by it as ConditionEvent and HardwareEvent.
    /// </summary>
    [ComImport, Guid("14BCE503-883B-4DEB-BE6C-2379AFBD772E"), TypeLibType((short) 4160)]
    public interface IVEvent
    {
        /// <summary>
        /// Name is a BSTR property with DispId 1, the same id VEventClass gives it.
        /// </summary>
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        short GetNumberParameters();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VVariable GetParameter([In] short index);
        /// <summary>
        /// Each parameter is passed as a VVariable interface pointer, so it carries a name and a
        /// VARIANT value.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(5)]
        void PutParameter([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VVariable param);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(6)]
        void DeleteParameter([In] short index);
    }

    /// <summary>
    /// Clear at DispId 9 is the only member this declaration exposes for an experiment.
    /// </summary>
    [ComImport, Guid("0329840F-4B6D-43AD-9976-44A5BD67D000"), TypeLibType((short) 4160)]
    public interface IVExperiment
    {
        [MethodImpl(MethodImplOptions.InternalCall), DispId(9)]
        void Clear();
    }

    /// <summary>
    /// How to measure: the kind ("TimeBased"), the number of samples, the time between samples
    /// and the total time in seconds, with the transformations and conditions that apply.
    /// </summary>
    [ComImport, Guid("01160E63-C126-4921-ACB8-0CF2C7FBA810"), TypeLibType((short) 4160)]
    public interface IVMeasurementSettings
    {
        /// <summary>
        /// Kind is a free BSTR, so a misspelled kind is not caught here.
        /// </summary>
        [DispId(1)]
        string Kind { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// NrSamples is an int and the two times are doubles; the interface itself does not relate
        /// TotalTime to NrSamples times SampleTime.
        /// </summary>
        [DispId(2)]
        int NrSamples { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(3)]
        double SampleTime { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        [DispId(4)]
        double TotalTime { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// For transformations, Put (17) is declared before Get (18), whereas for conditions Get
        /// (22) comes before Put (23); each declaration order is the vtable order and must be kept.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(16)]
        short GetNumberTransformations();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(17)]
        void PutTransformation([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VTransformation trans);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(18)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VTransformation GetTransformation([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(19)]
        void DeleteTransformation([In] short index);
        /// <summary>
        /// Conditions are counted and indexed by short, starting at DispId 21.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(21)]
        short GetNumberConditions();
        [MethodImpl(MethodImplOptions.InternalCall), DispId(22)]
        [return: MarshalAs(UnmanagedType.Interface)]
        VCondition GetCondition([In] short index);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(23)]
        void PutCondition([In] short index, [In, MarshalAs(UnmanagedType.Interface)] VCondition condition);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(24)]
        void DeleteCondition([In] short index);
        /// <summary>
        /// Clear has DispId 25, the highest on this interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(25)]
        void Clear();
    }

    /// <summary>
    /// String values by string key.
    /// </summary>
    [ComImport, Guid("30E9F0A4-D31C-430A-B563-DCD8C5274EE7"), TypeLibType((short) 4160)]
    public interface IStringTable
    {
        /// <summary>
        /// Keys and values both cross as BSTRs.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(1)]
        void Put([In, MarshalAs(UnmanagedType.BStr)] string key, [In, MarshalAs(UnmanagedType.BStr)] string Value);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(2)]
        [return: MarshalAs(UnmanagedType.BStr)]
        string Get([In, MarshalAs(UnmanagedType.BStr)] string key);
        [MethodImpl(MethodImplOptions.InternalCall), DispId(3)]
        void Clear();
        /// <summary>
        /// Size returns a short, like the other count getters.
        /// </summary>
        [MethodImpl(MethodImplOptions.InternalCall), DispId(4)]
        short Size();
    }

    /// <summary>
    /// One option of the box, a name with its value.
    /// </summary>
    [ComImport, Guid("988AC069-2834-43F5-91A0-32C7B2613BA6"), TypeLibType((short) 4160)]
    public interface IVOption
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// An option's Value is a plain string, unlike VVariableClass.Value, which is a VARIANT.
        /// </summary>
        [DispId(2)]
        string Value { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// A command for the driver: its name and its body text.
    /// </summary>
    [ComImport, Guid("60221427-D070-4080-992E-D0399DD2F5AA"), TypeLibType((short) 4160)]
    public interface IVCommand
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// Body is a BSTR string with DispId 2, next to Name at DispId 1.
        /// </summary>
        [DispId(2)]
        string Body { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
    }

    /// <summary>
    /// What is connected to a channel: the connection's name, the channel's name, whether the
    /// sensor's calibration is ignored (non-zero), and the sensor or actuator itself.
    /// </summary>
    [ComImport, Guid("0B716CE6-3D75-4BA2-A790-9232FCC11B7B"), TypeLibType((short) 4160)]
    public interface IVConnection
    {
        [DispId(1)]
        string Name { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        [DispId(2)]
        string ChannelName { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.BStr)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.BStr)] set; }
        /// <summary>
        /// IgnoreCalibration is declared as short, not bool, so the raw 16-bit value crosses
        /// unchanged with no bool conversion.
        /// </summary>
        [DispId(3)]
        short IgnoreCalibration { [MethodImpl(MethodImplOptions.InternalCall)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In] set; }
        /// <summary>
        /// SenAct is a VSenAct interface pointer whose class exposes PhysicalSenAct.
        /// </summary>
        [DispId(4)]
        VSenAct SenAct { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// A pin of a physical sensor or actuator, with the variable that carries its signal.
    /// </summary>
    [ComImport, Guid("587BDA46-94C9-453C-8625-1307BBEB0E5D"), TypeLibType((short) 4160)]
    public interface IVPinMode
    {
        /// <summary>
        /// Signal is a VVariable, so a pin's signal has a name and a VARIANT value.
        /// </summary>
        [DispId(1)]
        VVariable Signal { [MethodImpl(MethodImplOptions.InternalCall)] [return: MarshalAs(UnmanagedType.Interface)] get; [MethodImpl(MethodImplOptions.InternalCall)] [param: In, MarshalAs(UnmanagedType.Interface)] set; }
    }

    /// <summary>
    /// The coclass interfaces: each carries the IID of the interface it extends and names the
    /// class that "new" creates.
    /// </summary>
    [ComImport, Guid("4CE0582D-A3C2-43ED-AB1A-80C0F93C30BC"), CoClass(typeof(VBoxClass))]
    public interface VBox : IVBox { }

    /// <summary>
    /// VChannel is the element type IVBox uses in PutChannel and GetChannel.
    /// </summary>
    [ComImport, Guid("4163B31B-3D8D-49FC-BEC9-7407D9600DEA"), CoClass(typeof(VChannelClass))]
    public interface VChannel : IVChannel { }

    /// <summary>
    /// VCondition is the element type of the measurement settings' conditions.
    /// </summary>
    [ComImport, Guid("87157A09-7891-45F2-8F69-B49CE66A14B8"), CoClass(typeof(VConditionClass))]
    public interface VCondition : IVCondition { }

    /// <summary>
    /// VDataSet groups VVariable elements by short index.
    /// </summary>
    [ComImport, Guid("5EFDBB6C-9C68-4F5B-B89E-0F2E404568C1"), CoClass(typeof(VDataSetClass))]
    public interface VDataSet : IVDataSet { }

    /// <summary>
    /// VEvent is what the drivers' UpdateEvent takes and what IVCondition lists.
    /// </summary>
    [ComImport, Guid("14BCE503-883B-4DEB-BE6C-2379AFBD772E"), CoClass(typeof(VEventClass))]
    public interface VEvent : IVEvent { }

    [ComImport, Guid("0329840F-4B6D-43AD-9976-44A5BD67D000"), CoClass(typeof(VExperimentClass))]
    public interface VExperiment : IVExperiment { }

    /// <summary>
    /// VMeasurementSettings is the type the drivers' SetMeasurementSettings takes.
    /// </summary>
    [ComImport, Guid("01160E63-C126-4921-ACB8-0CF2C7FBA810"), CoClass(typeof(VMeasurementSettingsClass))]
    public interface VMeasurementSettings : IVMeasurementSettings { }

    /// <summary>
    /// StringTable is the return type of the drivers' GetObjectDetails, so those details come back
    /// as string pairs by key.
    /// </summary>
    [ComImport, Guid("30E9F0A4-D31C-430A-B563-DCD8C5274EE7"), CoClass(typeof(StringTableClass))]
    public interface StringTable : IStringTable { }

    [ComImport, Guid("988AC069-2834-43F5-91A0-32C7B2613BA6"), CoClass(typeof(VOptionClass))]
    public interface VOption : IVOption { }

    /// <summary>
    /// VCommand is the type the drivers' DoCommand takes.
    /// </summary>
    [ComImport, Guid("60221427-D070-4080-992E-D0399DD2F5AA"), CoClass(typeof(VCommandClass))]
    public interface VCommand : IVCommand { }

    /// <summary>
    /// VConnection is the type the drivers' AddConnection takes, alongside a channel number.
    /// </summary>
    [ComImport, Guid("0B716CE6-3D75-4BA2-A790-9232FCC11B7B"), CoClass(typeof(VConnectionClass))]
    public interface VConnection : IVConnection { }

    [ComImport, Guid("587BDA46-94C9-453C-8625-1307BBEB0E5D"), CoClass(typeof(VPinModeClass))]
    public interface VPinMode : IVPinMode { }

    /// <summary>
    /// VPhysicalSenAct is the type of VSenActClass.PhysicalSenAct.
    /// </summary>
    [ComImport, Guid("ABE0D00D-896C-4A94-980D-E6F353EBF0F0"), CoClass(typeof(VPhysicalSenActClass))]
    public interface VPhysicalSenAct : IVPhysicalSenAct { }

    [ComImport, Guid("CBF02E9C-07AD-4B5F-80C9-8A891F90A493"), CoClass(typeof(VRunClass))]
    public interface VRun : IVRun { }

    /// <summary>
    /// VSenAct is the type of IVConnection.SenAct.
    /// </summary>
    [ComImport, Guid("7B712AE3-2852-478E-8E59-B705B4314535"), CoClass(typeof(VSenActClass))]
    public interface VSenAct : IVSenAct { }

    [ComImport, Guid("C5EA9D7E-0F3B-447C-8D19-0A5CE0893A4F"), CoClass(typeof(VSetupClass))]
    public interface VSetup : IVSetup { }

    /// <summary>
    /// VTransformation is the element type of the measurement settings' transformations.
    /// </summary>
    [ComImport, Guid("C2022BBE-B2D0-4EE0-9F15-183CE75A20FB"), CoClass(typeof(VTransformationClass))]
    public interface VTransformation : IVTransformation { }

    /// <summary>
    /// VVariable is the element type of data sets, event parameters and pin signals; its class has
    /// a BSTR Name and a VARIANT Value.
    /// </summary>
    [ComImport, Guid("509D80A3-DD02-4103-B5B9-0ED22DB61F57"), CoClass(typeof(VVariableClass))]
    public interface VVariable : IVVariable { }

    /// <summary>
    /// The digital lines of a box or channel, passed through as interface pointers only.
    /// </summary>
    [ComImport, Guid("5219A9CE-5B20-4E97-8F34-928A03F232BE"), TypeLibType((short) 4160)]
    public interface VInputLine { }

    /// <summary>
    /// VOutputLine also declares no members; casting a returned pointer to it makes the runtime ask
    /// QueryInterface for this Guid.
    /// </summary>
    [ComImport, Guid("4ABE977E-1B1D-4DE5-A8F6-4927E08185B6"), TypeLibType((short) 4160)]
    public interface VOutputLine { }
}
