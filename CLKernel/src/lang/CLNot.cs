using System;

namespace coach.CLKernel.lang
{
	/// <summary> Objects of this class are used to calculate the logical
	/// negation of a boolean or the byte complement of an integer.
	/// </summary>
	/// <seealso cref="CLOperator">
	/// </seealso>
	[Serializable]
	public class CLNot:CLLibOperator
	{
		public CLNot() : base()
		{
		}
		
		public override System.String GetString(LangContext lang)
		{
			return "not";
		}
		
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			System.Collections.IEnumerator argIter = argumentValues.Expressions.GetEnumerator();
			CLExpression retExp = new CLBooleanLiteral(false);
			// Exactly one argument is required. Any other count gives false.
			if (argIter.MoveNext() && argumentValues.Expressions.Count == 1)
			{
				CLExpression arg = (CLExpression) argIter.Current;
				// Types are matched by exact full name, so subclasses take the symbolic branch.
				if (arg.GetType().FullName.Equals("coach.CLKernel.CLBooleanLiteral"))
				{
					retExp = new CLBooleanLiteral(!((CLBooleanLiteral) arg).Bool);
				}
				else if (arg.GetType().FullName.Equals("coach.CLKernel.CLIntegerLiteral"))
				{
					// The complement is reduced to 0..255. Example: 5 gives ~5 = −6, then 256 − 6
					// = 250. 300 gives −301 % 256 = −45, then 211.
					retExp = new CLIntegerLiteral(((256 + ~BigInteger.ToInt64(((CLIntegerLiteral) arg).Integer) % 256) % 256));
				}
				else
				{
					// Any other argument leaves an unevaluated call with the same arguments.
					retExp = new CLCall(new CLIdentifier(ToString()), argumentValues);
				}
			}
			context.Answer = retExp;
			// The result is stored only in context.Answer. The returned context is a new one with
			// an empty name.
			return new Context("");
    }
  }
}
