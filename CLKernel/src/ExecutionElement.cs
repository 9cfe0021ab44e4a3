namespace coach.CLKernel
{
	/// <summary>
	/// This class defines the type to be stored in a queue used by the kernel.
	/// </summary>
	public class ExecutionElement
	{
		private Context		mExecutionContext;		// Execution context
		private CLStatement mStatement;				// CL Statement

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
		/// Accessor method for mStatement attribute.
		/// <summary>
		public virtual CLStatement Statement
		{
			get
			{
				return mStatement;
			}
			set
			{
				mStatement = value;
			}
		}

        /// <summary>
        /// Leaves context and statement null.
        /// </summary>
        public ExecutionElement() { }
        /// <summary>
        /// Pairs a statement with the context it runs in.
        /// </summary>
        public ExecutionElement(Context context, CLStatement st)
        {
			ExecutionContext = context;
			Statement = st;
		}
	}
}
