using System;
using System.Runtime.InteropServices;

namespace coach.CLKernel
{
    /// <summary>
    /// Declared dispatch-only so late-bound clients can sink these events; handlers are matched by
    /// DispId, so the numbers must stay stable. Single- and two-bit set and reset calls use
    /// distinct names rather than overloads. OnDispatchCallLevel is the only callback that hands
    /// data back to the kernel, through its out parameter, so a sink must assign val.
    /// </summary>
    [ComVisible(true), GuidAttribute("8E5536FB-094E-40bb-897E-2F91A9098174"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface ICoachEvents
    {
        /// <summary>
        /// InData Memory informs new current data-row.
        /// Can be used e.g. to copy new InData to InFilter.
        /// </summary>
        [ComVisible(true), DispId(1)]
        void OnDataRowChanged(double[] data);

          /// <summary>
        /// InData Memory informs new left stack position
        /// </summary>
        [ComVisible(true), DispId(2)]
        void OnSetLeftPos(int pos);

        /// <summary>
        /// InData Memory informs new right stack position
        /// </summary>
        [DispId(3), ComVisible(true)]
        void OnSetRightPos(int pos);

  
        /// <summary>
        /// Event occurs when Scheduler starts
        /// </summary>
        [ComVisible(true), DispId(4)]
        void OnRun();
    
        /// <summary>
        /// Event occurs when scheduler stops
        /// </summary>
        [ComVisible(true), DispId(5)]
        void OnStop();


        /// <summary>
        /// Event occurs when scheduler reports Runtimem exception
        /// </summary>
        [ComVisible(true), DispId(6)]
        void OnRuntimeException(String msg);

        /// <summary>
        /// Event occurs when DIO bit is set on 
        /// </summary>
        [ComVisible(true), DispId(7)]
        void OnDispatchCallSet1(int bit);

        /// <summary>
        /// Event occurs when DIO bit is set on 
        /// </summary>
        [ComVisible(true), DispId(8)]
        void OnDispatchCallSet2(int bit1, int bit2);
        /// <summary>
        /// Event occurs when DIO bit is reset 
        /// </summary>
        [ComVisible(true), DispId(9)]
        void OnDispatchCallReset1(int bit);

        /// <summary>
        /// Event occurs when DIO bit is reset 
        /// </summary>
        [ComVisible(true), DispId(10)]
        void OnDispatchCallReset2(int bit1, int bit2);

        /// <summary>
        /// Event occurs when state is pushed with DEMlevel
        /// </summary>
        [ComVisible(true), DispId(11)]
        void OnDispatchCallLevel(int ch, out double val);
    }
}
