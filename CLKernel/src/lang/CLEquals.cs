using System;

namespace coach.CLKernel.lang
{
	
	/// <summary>
	/// Title:        CLEquals
	/// Description:  This class implements the CLEquals.  
	/// </summary>
	[Serializable]
	public class CLEquals : CLLibOperator
	{
		public CLEquals()
		{
		}
		// This function returns the string representation of the CLEquals
		public override System.String GetString(LangContext lang)
		{
			return "equals";
		}
		// This is your working evaluation function
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			System.Collections.IEnumerator argsEnum = argumentValues.Expressions.GetEnumerator();
			// The answer is false by default. It is true only when there are exactly two
			// arguments and they are equal, so this is always the negation of notequal.
			CLExpression returnValue = new CLBooleanLiteral(false);
			if (argsEnum.MoveNext() && argumentValues.Expressions.Count == 2)
			{
				CLExpression argument1 = (CLExpression) argsEnum.Current;
				argsEnum.MoveNext();
				CLExpression argument2 = (CLExpression) argsEnum.Current;

				if (argument1.equals(argument2))
				{
					returnValue = new CLBooleanLiteral(true);
				}
			}
			context.Answer = returnValue;
			return new Context("");
		}
	}
}
