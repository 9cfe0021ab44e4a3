/*
 * Receives callbacks from the COM driver's event interface and relays each one to a managed
 * delegate held in a public field. Each of the five callback methods copies its delegate to a
 * local before the null check, so clearing the field between check and call cannot cause a null
 * invocation. A callback arriving while its field is null is dropped.
 */
namespace PelroLin
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [ClassInterface(ClassInterfaceType.None), TypeLibType(TypeLibTypeFlags.FHidden)]
    public sealed class _IVBoxDriverEvents_SinkHelper : _IVBoxDriverEvents
    {
        public _IVBoxDriverEvents_DataEventHandler m_DataDelegate = null;
        public _IVBoxDriverEvents_ConditionEventEventHandler m_ConditionEventDelegate = null;
        public _IVBoxDriverEvents_ObjectChangeEventHandler m_ObjectChangeDelegate = null;
        public _IVBoxDriverEvents_HardwareEventEventHandler m_HardwareEventDelegate = null;
        public _IVBoxDriverEvents_ErrorEventHandler m_ErrorDelegate = null;
        /// <summary>
        /// Starts at zero; this class never reads or changes it.
        /// </summary>
        public int m_dwCookie = 0;

        /// <summary>
        /// The internal constructor limits creating sinks to code in this assembly.
        /// </summary>
        internal _IVBoxDriverEvents_SinkHelper()
        {
        }

        public void Data(VDataSet dataSet)
        {
            _IVBoxDriverEvents_DataEventHandler handler = this.m_DataDelegate;
            if (handler != null)
            {
                handler(dataSet);
            }
        }

        public void ConditionEvent(VEvent @event)
        {
            _IVBoxDriverEvents_ConditionEventEventHandler handler = this.m_ConditionEventDelegate;
            if (handler != null)
            {
                handler(@event);
            }
        }

        public void ObjectChange(string objType, string subType, object anObject)
        {
            _IVBoxDriverEvents_ObjectChangeEventHandler handler = this.m_ObjectChangeDelegate;
            if (handler != null)
            {
                handler(objType, subType, anObject);
            }
        }

        public void HardwareEvent(VEvent @event)
        {
            _IVBoxDriverEvents_HardwareEventEventHandler handler = this.m_HardwareEventDelegate;
            if (handler != null)
            {
                handler(@event);
            }
        }

        public void Error(int error)
        {
            _IVBoxDriverEvents_ErrorEventHandler handler = this.m_ErrorDelegate;
            if (handler != null)
            {
                handler(error);
            }
        }
    }
}
