// Stand-in for the interface box's COM driver (the interop assembly Interop.PelroLin): the
// interfaces the kernel calls, with the same names, members and signatures as the interop, as
// plain managed interfaces. VEvent and VVariable keep ComImport and CoClass only so that
// "new VEvent()" and "new VVariable()" compile and create the managed VEventClass and
// VVariableClass of this stand-in.
namespace PelroLin
{
    using System.Runtime.InteropServices;

    public interface IVBoxDriver
    {
        void Init(VBox pBox);
        void AddConnection(short channel, VConnection pConnection);
        void SetMeasurementSettings(VMeasurementSettings pMeasurementSettings);
        void SetStates(object states);
        void UpdateEvent(VEvent pEvent);
        void DoCommand(VCommand pCommand);
    }

    /// <summary>
    /// These delegates carry no MarshalAs, In or ComVisible attributes, unlike the interop's,
    /// because no COM marshalling happens here.
    /// </summary>
    public delegate void _IVBoxDriverEvents_DataEventHandler(VDataSet dataSet);
    public delegate void _IVBoxDriverEvents_ConditionEventEventHandler(VEvent @event);
    public delegate void _IVBoxDriverEvents_ObjectChangeEventHandler(string objType, string subType, object anObject);
    public delegate void _IVBoxDriverEvents_HardwareEventEventHandler(VEvent @event);
    public delegate void _IVBoxDriverEvents_ErrorEventHandler(int Error);

    /// <summary>
    /// Unlike the interop's event interface, this one has no ComEventInterface attribute, so no
    /// event provider or connection point stands behind it: a class implementing it, such as
    /// CoachLabDriverClass, keeps the handlers and raises the events itself.
    /// </summary>
    public interface _IVBoxDriverEvents_Event
    {
        event _IVBoxDriverEvents_DataEventHandler Data;
        event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        event _IVBoxDriverEvents_ErrorEventHandler Error;
    }

    public interface IVBox
    {
        string Name { get; set; }
        object Options { get; set; }
    }

    public interface VBox : IVBox { }

    public interface IVOption
    {
        string Name { get; set; }
        string Value { get; set; }
    }

    public interface VOption : IVOption { }

    public interface IVCommand
    {
        string Name { get; set; }
        string Body { get; set; }
    }

    public interface VCommand : IVCommand { }

    public interface IVConnection
    {
        string Name { get; set; }
        string ChannelName { get; set; }
        short IgnoreCalibration { get; set; }
        VSenAct SenAct { get; set; }
    }

    public interface VConnection : IVConnection { }

    public interface IVSenAct
    {
        VPhysicalSenAct PhysicalSenAct { get; set; }
    }

    public interface VSenAct : IVSenAct { }

    public interface IVPhysicalSenAct
    {
        string HWInterfaceType { get; set; }
        void PutPin(short index, VPinMode pin);
    }

    public interface VPhysicalSenAct : IVPhysicalSenAct { }

    public interface IVPinMode
    {
        VVariable Signal { get; set; }
    }

    public interface VPinMode : IVPinMode { }

    public interface IVVariable
    {
        string Name { get; set; }
        object Value { get; set; }
        int GetNumberValues();
        float GetFloatValue(int index);
    }

    [ComImport, Guid("509D80A3-DD02-4103-B5B9-0ED22DB61F57"), CoClass(typeof(VVariableClass))]
    public interface VVariable : IVVariable { }

    public interface IVMeasurementSettings
    {
        string Kind { get; set; }
        int NrSamples { get; set; }
        double SampleTime { get; set; }
        double TotalTime { get; set; }
    }

    public interface VMeasurementSettings : IVMeasurementSettings { }

    public interface IVEvent
    {
        string Name { get; set; }
        void PutParameter(short index, VVariable param);
    }

    [ComImport, Guid("14BCE503-883B-4DEB-BE6C-2379AFBD772E"), CoClass(typeof(VEventClass))]
    public interface VEvent : IVEvent { }

    public interface IVDataSet
    {
        short GetNumberVariables();
        VVariable GetVariable(short index);
    }

    public interface VDataSet : IVDataSet { }
}
