namespace coach.CLKernel
{
	using System;
	
	/// <summary> This is a call to a built-in operation with arguments given.
	/// 
	/// </summary>
	[Serializable]
	public class CLFixedCall:CLCall
	{
		private CLOperator mOperator = null;
		
		/// <summary> Creates a new instance of a system call.
		/// 
		/// </summary>
		public CLFixedCall()
		{
		}
		
		/// <summary> Creates a new instance of a system call.
		/// 
		/// </summary>
		public CLFixedCall(CLObjectReference objName, CLOperator op, CLExpressionSeq args):base()
		{
			CallObject = objName;
			Arguments = args;
			
			mOperator = op;
		}
		
		
		/// <summary> Executes the CLAction. This does invoke the system operation with all its
		/// arguments.
		/// </summary>
		/// <exception cref="coach.CLKernel.InterpreterException"> </exception>
		protected internal override Context Execute(Context context)
		{
			try
			{
				// Arguments are evaluated before the operator runs, and the evaluated sequence is
				// read from the answer of the returned context.
				Context evContext = Arguments.execute(context);
				CLExpressionSeq args = (CLExpressionSeq) evContext.Answer;
				
				// With no operator the arguments are still evaluated, and the context comes back
				// unchanged.
				if (mOperator != null)
				{
					mOperator.Call(context, CallObject.ToString(), args, evContext, Type);
				}
				
				return context;
			}
			catch (System.InvalidCastException e)
			{
				throw new InterpreterException(e, "Arguments do not evaluate to an expression sequence!");
			}
		}
	}
}
