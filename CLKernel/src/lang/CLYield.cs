using System;

namespace coach.CLKernel.lang
{
	
	/// <summary>
	/// Title:        CLYield
	/// Description:  This class implements a context yield statement.
	/// </summary>
	[Serializable]
	public class CLYield : CLLibOperator
	{
		public CLYield()
		{
		}
		
		/// <summary>
		/// This function returns the string representation of the CLYield
		/// </summary>
		public override System.String GetString(LangContext lang)
		{
			return "yield";
		}
		
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			// Sleep(0) gives the rest of the time slice to other ready threads. No answer is set
			// on the context.
			System.Threading.Thread.Sleep(0);
			return new Context("");
		}
	}
}
