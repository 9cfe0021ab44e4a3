using System;

namespace coach.CLKernel.lang
{
	
	/// <summary>
	/// Title:        CLNotEqual
	/// Description:  This class implements the CLNotEqual.  
	/// </summary>
	[Serializable]
	public class CLNotEqual : CLLibOperator
	{
		public CLNotEqual()
		{
		}
		// This function returns the string representation of the CLNotEqual
		public override System.String GetString(LangContext lang)
		{
			return "notequal";
		}
		// This is your working evaluation function
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			System.Collections.IEnumerator seq = argumentValues.Expressions.GetEnumerator();
			// The answer is true by default. It is false only when there are exactly two arguments
			// and they are equal, so any other argument count answers true instead of raising an
			// error.
			bool b = true;
			CLExpression returnValue = new CLBooleanLiteral(ref b);
			if (seq.MoveNext() && argumentValues.Expressions.Count == 2)
			{
				CLExpression argument1 = (CLExpression) seq.Current;
				System.String className = argument1.GetType().FullName;
				seq.MoveNext();
				CLExpression argument2 = (CLExpression) seq.Current;
				System.String className2 = argument2.GetType().FullName;

				if (argument1.equals(argument2))
				{
					bool b2 = false;
					returnValue = new CLBooleanLiteral(ref b2);
				}
			}
			context.Answer = returnValue;
			return new Context("");
		}
	}
}
