namespace coach.CLKernel.utilities
{
	using System;
	using System.Collections;
	
	[Serializable]
	public class CLSetAttribute:CLLibOperator
	{
		/// <summary> Creates a new instance of a system call.
		/// 
		/// </summary>
		public CLSetAttribute()
		{
		}
		
		/// <summary> Returns a string representation of this language feature
		/// </summary>
		public override string GetString(LangContext lang)
		{
			return "setAttribute";
		}
		
		/// <summary> Execute the system with arguments in a given context.
		/// 
		/// </summary>
		/// <param name="context">the context in which to execute the command call.
		/// </param>
		/// <returns> resulting context
		/// </returns>
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			
			try
			{
				ArrayList arglist = argumentValues.Expressions;
				// There must be exactly three arguments: an operator, an integer attribute index
				// and a string value, which is unquoted before it is set. A wrong count or wrong
				// types raise a KernelException.
				if (arglist.Count == 3)
				{
					CLOperator op = (CLOperator) arglist[0];
					CLIntegerLiteral index = (CLIntegerLiteral) arglist[1];
					CLStringLiteral value = (CLStringLiteral) arglist[2];
					
					op.SetAttribute(BigInteger.ToInt32(index.Integer), CLStringLiteral.UnQuote(value.String));
					
					context.Answer = this;
				}
				else
				{
					throw new KernelException("Wrong number of arguments for " + ToString());
				}
			}
			catch (InvalidCastException)
			{
				throw new KernelException("Wrong type of arguments for " + ToString());
			}
			
			return context;
		}
	}
}
