// Stand-in for the interface box's COM driver: a managed CoachLab driver that simulates the box.
namespace PelroLin
{
    using System;
    using System.Threading;

    /// <summary>
    /// Simulates a CoachLab box with four input channels, driver slots 0 to 3 (channels 1 to 4).
    /// A connection added to a slot makes it a measured channel. The button event "Run" starts a
    /// measurement of the settings last set: the driver raises ConditionEvent "Run" and at once
    /// the Data of sample 0, then the Data of each next sample one sample time later, and after
    /// the last sample ConditionEvent "Stop"; the button event "Stop" ends it sooner and raises
    /// "Stop". Each Data holds one variable per measured channel, named by its connection's
    /// ChannelName, with one reading: channel c reads 2.5 + 2.5 sin(t + c) volts at sample
    /// time t (sample number times sample time). What the box can't take raises Error at once:
    /// 1 for a slot it doesn't have, 2 for an event or a state it can't take (another event,
    /// "Run" while running or without a positive sample time, output states other than four
    /// shorts), 3 for a command (it knows none).
    /// </summary>
    public class CoachLabDriverClass : IVBoxDriver, _IVBoxDriverEvents_Event
    {
        private const int NoSuchChannel = 1;
        private const int CannotTake = 2;
        private const int UnknownCommand = 3;

        public event _IVBoxDriverEvents_DataEventHandler Data;
        public event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        /// <summary>
        /// The simulated box changes no objects and has no hardware events of its own.
        /// </summary>
        public event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange { add { } remove { } }
        public event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent { add { } remove { } }
        public event _IVBoxDriverEvents_ErrorEventHandler Error;

        /// <summary>
        /// Guards the state below; events are raised while holding it, so a "Stop" is never
        /// followed by Data of the run it ended.
        /// </summary>
        private readonly object mLock = new object();
        private VConnection[] mConnections = new VConnection[4];
        private VMeasurementSettings mSettings = null;
        private bool mRunning = false;
        /// <summary>
        /// Counts the runs, so that the sampling thread of an ended run stops.
        /// </summary>
        private int mRun = 0;

        /// <summary>
        /// The simulated box needs nothing from the box object.
        /// </summary>
        public void Init(VBox pBox)
        {
        }

        public void AddConnection(short channel, VConnection pConnection)
        {
            lock (mLock)
            {
                if (channel < 0 || channel >= mConnections.Length)
                    RaiseError(NoSuchChannel);
                else
                    mConnections[channel] = pConnection;
            }
        }

        public void SetMeasurementSettings(VMeasurementSettings pMeasurementSettings)
        {
            lock (mLock)
            {
                mSettings = pMeasurementSettings;
            }
        }

        /// <summary>
        /// Takes the four output states; nothing simulated hangs on the outputs.
        /// </summary>
        public void SetStates(object states)
        {
            short[] outputs = states as short[];
            if (outputs == null || outputs.Length != 4)
                RaiseError(CannotTake);
        }

        public void UpdateEvent(VEvent pEvent)
        {
            VVariable button = (VVariable) ((VEventClass) pEvent).mParameters[(short) 0];
            object pressed = (pEvent.Name == "ButtonEvent" && button != null && button.Name == "Button") ? button.Value : null;
            if ("Run".Equals(pressed))
                Start();
            else if ("Stop".Equals(pressed))
                Stop();
            else
                RaiseError(CannotTake);
        }

        public void DoCommand(VCommand pCommand)
        {
            RaiseError(UnknownCommand);
        }

        private void Start()
        {
            lock (mLock)
            {
                if (mRunning || mSettings == null || !(mSettings.SampleTime > 0))
                {
                    RaiseError(CannotTake);
                    return;
                }
                mRunning = true;
                int run = ++mRun;
                int samples = mSettings.NrSamples;
                double sampleTime = mSettings.SampleTime;
                VConnection[] channels = (VConnection[]) mConnections.Clone();
                RaiseCondition("Run");
                if (samples > 0)
                    SendSample(channels, 0.0);
                Thread sampler = new Thread(() => Measure(run, channels, samples, sampleTime));
                sampler.IsBackground = true;
                sampler.Start();
            }
        }

        /// <summary>
        /// Sends samples 1 to samples - 1 of a run, one sample time apart, then ends the run.
        /// </summary>
        private void Measure(int run, VConnection[] channels, int samples, double sampleTime)
        {
            lock (mLock)
            {
                for (int n = 1; n < samples; n++)
                {
                    Monitor.Wait(mLock, TimeSpan.FromSeconds(sampleTime));
                    if (!mRunning || run != mRun)
                        return;
                    SendSample(channels, n * sampleTime);
                }
                if (mRunning && run == mRun)
                {
                    mRunning = false;
                    RaiseCondition("Stop");
                }
            }
        }

        private void Stop()
        {
            lock (mLock)
            {
                mRunning = false;
                Monitor.PulseAll(mLock);
                RaiseCondition("Stop");
            }
        }

        private void SendSample(VConnection[] channels, double time)
        {
            int count = 0;
            VVariable[] variables = new VVariable[channels.Length];
            for (int slot = 0; slot < channels.Length; slot++)
            {
                if (channels[slot] != null)
                {
                    VVariableClass variable = new VVariableClass();
                    variable.Name = channels[slot].ChannelName;
                    variable.mValues = new float[] { (float) (2.5 + 2.5 * Math.Sin(time + slot + 1)) };
                    variables[count++] = variable;
                }
            }
            _IVBoxDriverEvents_DataEventHandler handler = Data;
            if (count > 0 && handler != null)
            {
                Array.Resize(ref variables, count);
                handler(new VDataSetClass(variables));
            }
        }

        private void RaiseCondition(string name)
        {
            VEventClass condition = new VEventClass();
            condition.Name = name;
            _IVBoxDriverEvents_ConditionEventEventHandler handler = ConditionEvent;
            if (handler != null)
                handler(condition);
        }

        private void RaiseError(int error)
        {
            _IVBoxDriverEvents_ErrorEventHandler handler = Error;
            if (handler != null)
                handler(error);
        }
    }
}
