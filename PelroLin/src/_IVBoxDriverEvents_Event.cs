namespace PelroLin
{
    using System.Runtime.InteropServices;

    /// <summary>
    /// The driver's events as .NET events. Every driver class implements it; the runtime hands
    /// each add and remove to _IVBoxDriverEvents_EventProvider, which joins the handler to the
    /// driver's connection point for _IVBoxDriverEvents.
    /// </summary>
    [ComEventInterface(typeof(_IVBoxDriverEvents), typeof(_IVBoxDriverEvents_EventProvider)), TypeLibType(TypeLibTypeFlags.FHidden), ComVisible(false)]
    public interface _IVBoxDriverEvents_Event
    {
        event _IVBoxDriverEvents_DataEventHandler Data;
        event _IVBoxDriverEvents_ConditionEventEventHandler ConditionEvent;
        event _IVBoxDriverEvents_ObjectChangeEventHandler ObjectChange;
        event _IVBoxDriverEvents_HardwareEventEventHandler HardwareEvent;
        event _IVBoxDriverEvents_ErrorEventHandler Error;
    }
}
