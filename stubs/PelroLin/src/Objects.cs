// Stand-in for the interface box's COM driver: the objects the kernel creates and passes to the
// driver, and those the driver sends back, as plain managed classes that keep what is set on
// them.
namespace PelroLin
{
    using System.Collections;

    public class VBoxClass : VBox
    {
        public string Name { get; set; }
        public object Options { get; set; }
    }

    public class VOptionClass : VOption
    {
        public string Name { get; set; }
        public string Value { get; set; }
    }

    public class VCommandClass : VCommand
    {
        public string Name { get; set; }
        public string Body { get; set; }
    }

    public class VConnectionClass : VConnection
    {
        public string Name { get; set; }
        public string ChannelName { get; set; }
        public short IgnoreCalibration { get; set; }
        public VSenAct SenAct { get; set; }
    }

    public class VSenActClass : VSenAct
    {
        public VPhysicalSenAct PhysicalSenAct { get; set; }
    }

    public class VPhysicalSenActClass : VPhysicalSenAct
    {
        public string HWInterfaceType { get; set; }

        /// <summary>
        /// The simulated box reads each channel whole, so it keeps no pins.
        /// </summary>
        public void PutPin(short index, VPinMode pin)
        {
        }
    }

    public class VPinModeClass : VPinMode
    {
        public VVariable Signal { get; set; }
    }

    /// <summary>
    /// A named value, or, in the data the driver sends, the named series of a channel's readings.
    /// </summary>
    public class VVariableClass : VVariable
    {
        internal float[] mValues = new float[0];

        public string Name { get; set; }
        public object Value { get; set; }

        public int GetNumberValues()
        {
            return mValues.Length;
        }

        public float GetFloatValue(int index)
        {
            return mValues[index];
        }
    }

    public class VMeasurementSettingsClass : VMeasurementSettings
    {
        public string Kind { get; set; }
        public int NrSamples { get; set; }
        public double SampleTime { get; set; }
        public double TotalTime { get; set; }
    }

    /// <summary>
    /// A named event with its parameters by index.
    /// </summary>
    public class VEventClass : VEvent
    {
        internal Hashtable mParameters = new Hashtable();

        public string Name { get; set; }

        public void PutParameter(short index, VVariable param)
        {
            mParameters[index] = param;
        }
    }

    /// <summary>
    /// The readings of one sample point, one variable per channel.
    /// </summary>
    internal class VDataSetClass : VDataSet
    {
        private VVariable[] mVariables;

        internal VDataSetClass(VVariable[] variables)
        {
            mVariables = variables;
        }

        public short GetNumberVariables()
        {
            return (short) mVariables.Length;
        }

        public VVariable GetVariable(short index)
        {
            return mVariables[index];
        }
    }
}
