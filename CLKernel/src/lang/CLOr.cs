using System;

namespace coach.CLKernel.lang
{
	/// <summary>
	/// Logical or of two booleans, or bitwise or of two integers.
	/// </summary>
	[ Serializable ] public class CLOr: CLLibOperator
	{
		/// <summary>Constructor</summary>
		public CLOr(){}

		/// <summary>
		/// Calculates a string representation of:
		/// (a) 'or' for names and
		/// (b) 'a1 or a2...' for symbolic computation.
		/// </summary>
		/// <param name="lang">The output language.</param>
		/// <returns>The string representation.</returns>
		public override String GetString(LangContext lang) 
		{
			return "or";
		}

		/// <summary>
		/// Needs exactly two arguments; any other count, including none, answers false. The answer
		/// goes into the input context and a fresh empty Context is returned.
		/// </summary>
		public override Context Call (Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			System.Collections.IEnumerator argsEnum = argumentValues.Expressions.GetEnumerator();
			CLExpression result = new CLBooleanLiteral(false);

			if (argsEnum.MoveNext() && argumentValues.Expressions.Count==2)
			{
				CLExpression arg1 = (CLExpression)argsEnum.Current;
				argsEnum.MoveNext();
				CLExpression arg2 = (CLExpression)argsEnum.Current;

				// Types are matched by full name, so subclasses of the literal types fall through
				// to the symbolic call.
				if (arg1.GetType().FullName.Equals("coach.CLKernel.CLBooleanLiteral") &&
					arg2.GetType().FullName.Equals("coach.CLKernel.CLBooleanLiteral"))
				{
					result = new CLBooleanLiteral(((CLBooleanLiteral)arg1).Bool || ((CLBooleanLiteral)arg2).Bool);
				}
				else if (arg1.GetType().FullName.Equals("coach.CLKernel.CLIntegerLiteral") &&
					arg2.GetType().FullName.Equals("coach.CLKernel.CLIntegerLiteral"))
				{
					// Integers are combined bitwise, e.g. 6 or 3 give 7.
					result = new CLIntegerLiteral(BigInteger.ToInt64(((CLIntegerLiteral)arg1).Integer)
						| BigInteger.ToInt64(((CLIntegerLiteral)arg2).Integer));
				}
				else
				{
					// Mixed or non-literal arguments leave the call unevaluated as a symbolic
					// expression.
					result = new CLCall ( new CLIdentifier(this.ToString()) , argumentValues);
				}
			}

			context.Answer = result;
			return new Context("");
		}
	}
}
