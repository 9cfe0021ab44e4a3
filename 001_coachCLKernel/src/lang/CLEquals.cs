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
			System.Collections.IEnumerator seq = argumentValues.Expressions.GetEnumerator();
			// The answer is false by default. It is true only when there are exactly two
			// arguments and they are equal, so this is always the negation of notequal.
			CLExpression returnValue = new CLBooleanLiteral(false);
			if (seq.MoveNext() && argumentValues.Expressions.Count == 2)
			{
				CLExpression argument1 = (CLExpression) seq.Current;
				seq.MoveNext();
				CLExpression argument2 = (CLExpression) seq.Current;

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
