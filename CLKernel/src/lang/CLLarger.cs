using System;
using coach.CLKernel;

namespace coach.CLKernel.lang
{
	/// <summary>
	/// Greater-than library operator. It yields a boolean literal, or the unevaluated
	/// call larger(a, b) when an operand has no numeric value.
	/// </summary>
	[Serializable]
	public class CLLarger : CLSmaller
	{
		public CLLarger()
		{
		}

		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			return "larger";
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLLibOperator.
		//--------------------------------------------------
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			CLExpression answer = new CLBooleanLiteral(false);
			// With anything other than exactly two arguments, the answer stays false.
			if (argumentValues.Expressions.Count == 2)
			{
				// a > b is answered as b < a.
				base.Call(context, name, new CLExpressionSeq((CLExpression) argumentValues.Expressions[1], (CLExpression) argumentValues.Expressions[0]), argContext);
				if (context.Answer is CLBooleanLiteral)
				{
					answer = (CLExpression) context.Answer;
				}
				else
				{
					// A symbolic answer keeps this operator and the arguments in their given order.
					answer = new CLCall(new CLIdentifier(this.ToString()), argumentValues);
				}
			}
			context.Answer = answer;
			// The result travels in context.Answer. The returned Context is a new, empty one.
			return new Context("");
		}
	}
}
