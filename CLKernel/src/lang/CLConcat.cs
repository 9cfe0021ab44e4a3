using System;

namespace coach.CLKernel.lang
{
	/// <summary>
	/// String concatenation. The left operand is a string; the right one may be any object and
	/// is appended as its printed form, or as its text without quotes when it is a string.
	/// </summary>
	[Serializable]
	public class CLConcat : CLLibOperator
	{
		public CLConcat()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "concat";
		}

		/// <summary>
		/// Exactly two arguments are required; any other count throws a KernelException. A left
		/// operand that is not a string leaves the unevaluated call concat(a, b).
		/// </summary>
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			if (argumentValues.Expressions.Count != 2)
			{
				throw new KernelException("Expecting two parameters for binary operator!");
			}
			CLExpression argument1 = (CLExpression) argumentValues.Expressions[0];
			CLExpression argument2 = (CLExpression) argumentValues.Expressions[1];
			CLExpression result;
			if (argument1 is CLStringLiteral)
			{
				// For example, concat("a", "b") gives "ab" and concat("x = ", 3) gives "x = 3".
				System.String right = (argument2 is CLStringLiteral) ? CLStringLiteral.UnQuote(((CLStringLiteral) argument2).String) : argument2.ToString();
				result = new CLStringLiteral(CLStringLiteral.Quote(CLStringLiteral.UnQuote(((CLStringLiteral) argument1).String) + right));
			}
			else
			{
				result = new CLCall(new CLIdentifier(ToString()), argumentValues);
			}
			context.Answer = result;
			return new Context("");
		}
	}
}
