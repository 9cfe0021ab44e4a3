using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for EventHandler.
	/// </summary>
	public class EventHandler
	{
		/// <summary>
		/// Event names what triggers the handler. Operator and Arguments describe the call made,
		/// and QueueID selects the queue that receives it.
		/// </summary>
		private String mEvent;
		private Context	mExecutionContext;		// Execution context
		private String mOperator;
		private CLExpressionSeq mArguments;
		/// <summary>
		/// Stays 0 when the default constructor is used.
		/// </summary>
		private int mQueueID;

		/// <summary>
		/// Accessor method for mEvent attribute.
		/// <summary>
		public virtual String Event
		{
			get
			{
				return mEvent;
			}
			set
			{
				mEvent = value;
			}
		}
		/// <summary>
		/// Accessor method for mExecutionContext attribute.
		/// <summary>
		public virtual Context ExecutionContext
		{
			get
			{
				return mExecutionContext;
			}
			set
			{
				mExecutionContext = value;
			}
		}
		/// <summary>
		/// Accessor method for mOperator attribute.
		/// <summary>
		public virtual String Operator
		{
			get
			{
				return mOperator;
			}
			set
			{
				mOperator = value;
			}
		}
		/// <summary>
		/// Accessor method for mArguments attribute.
		/// <summary>
		public virtual CLExpressionSeq Arguments
		{
			get
			{
				return mArguments;
			}
			set
			{
				mArguments = value;
			}
		}

		/// <summary>
		/// Accessor method for mQueueID attribute.
		/// </summary>
		public virtual int QueueID
		{
			get
			{
				return mQueueID;
			}
			set
			{
				mQueueID = value;
			}
		}

		/// <summary>
		/// Default constructor.
		/// </summary>
		public EventHandler() { }
		/// <summary>
		/// Value assignment constructor.
		/// </summary>
		/// <param name="op">operator to be invoked.</param>
		/// <param name="args">arguments passed to the operator.</param>
		/// <param name="context">execution context.</param>
		/// <param name="queueID">ID of queue to store the method call.</param>
        public EventHandler(String eventName, Context context, String op, CLExpressionSeq args, int queueID)
        {
			Event = eventName;
			ExecutionContext = context;
			Operator = op;
			Arguments = args;
			QueueID = queueID;
		}
	}
}
