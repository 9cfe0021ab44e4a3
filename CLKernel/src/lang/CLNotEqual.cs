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
			System.Collections.IEnumerator argsEnum = argumentValues.Expressions.GetEnumerator();
			// The answer is true by default. It is false only when there are exactly two arguments
			// and they are equal, so any other argument count answers true instead of raising an
			// error.
			CLExpression returnValue = new CLBooleanLiteral(true);
			if (argsEnum.MoveNext() && argumentValues.Expressions.Count == 2)
			{
				CLExpression argument1 = (CLExpression) argsEnum.Current;
				argsEnum.MoveNext();
				CLExpression argument2 = (CLExpression) argsEnum.Current;

				if (argument1.equals(argument2))
				{
					returnValue = new CLBooleanLiteral(false);
				}
			}
			context.Answer = returnValue;
			return new Context("");
		}
	}
}
