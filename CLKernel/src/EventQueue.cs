/*
 * Keeps a table of event handlers, each pairing an event name with an operator name, an execution
 * context and a queue id. Notify turns every handler registered for an event into a procedure call
 * placed on the kernel queue with that handler's id.
 */
using System;
using coach.CLKernel.lang;

namespace coach.CLKernel
{

	public class EventQueue
	{
		virtual public System.Collections.ArrayList EventHandlerTable
		{
			get
			{
				return mEventHandlerTable;
			}
			set
			{
				mEventHandlerTable = value;
			}
		}
		private System.Collections.ArrayList mEventHandlerTable = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		private Kernel mKernel;
		
		public EventQueue(Kernel kernel)
		{
			mKernel = kernel;
		}
		
		public void  AddEventHandler(System.String eventName, Context context, System.String operation, int queueID)
		{
			// Removing any matching entry first means that adding the same event, context,
			// operator and queue twice leaves one entry.
			RemoveEventHandler(eventName, context, operation, queueID);

			EventHandler eh = new EventHandler(eventName, context, operation, null, queueID);
			mEventHandlerTable.Add(eh);
		}
		
		public  void  RemoveEventHandler(System.String eventName, Context context, System.String operation, int queueID)
		{
			// Walks backwards so RemoveAt does not shift entries not yet visited. Contexts match
			// by ==, names by string equality.
			for (int i = mEventHandlerTable.Count - 1; i >= 0; i--)
			{
				EventHandler eh = (EventHandler) mEventHandlerTable[i];
				if (eh.Event.Equals(eventName) && eh.ExecutionContext == context && eh.Operator.Equals(operation) && eh.QueueID == queueID)
				{
					mEventHandlerTable.RemoveAt(i);
				}
			}
		}
		
		public void RemoveAllEventHandlers()
		{
			mEventHandlerTable.Clear();
		}
		
		public  void  Notify(System.String eventName, CLExpressionSeq args)
		{
			// Iterates over a snapshot array, so handlers added or removed during notification do
			// not disturb the loop. Handlers whose queue id has no queue are skipped.
			System.Collections.IEnumerator handlers = mEventHandlerTable.ToArray().GetEnumerator();
			while (handlers.MoveNext())
			{
				EventHandler eh = (EventHandler) handlers.Current;
				if (eh.Event.Equals(eventName))
				{
					int queueID = eh.QueueID;
					ExecutionQueue queue = mKernel.getQueue(queueID);
					if (queue != null)
					{
						try
						{
							mKernel.getQueue(queueID).PutStatement(eh.ExecutionContext, new CLProcedureCall(new CLIdentifier(eh.Operator), args));
						}
						catch (System.InvalidCastException e)
						{
							throw new InterpreterException(e, "Event handler is not an operator!");
						}
					}
				}
			}
		}
	}
}
