/*
 * Library operator that answers with the number of indices in the type of its first argument. An
 * untyped or unindexed argument gives 0. A call with no arguments throws KernelException.
 */
using System;

namespace coach.CLKernel.utilities
{
	[Serializable]
	public class CLRank : CLLibOperator
	{
		public CLRank()
		{}
		
		public override string GetString(LangContext lang)
		{
			return "rank";
		}

		public override Context Call(Context context, System.String name,
										CLExpressionSeq argumentValues, Context argContext)
        {
			try
			{
				System.Collections.IEnumerator it = argumentValues.Expressions.GetEnumerator();
				if (it.MoveNext())
				{
					coach.CLKernel.CLElement argument = (coach.CLKernel.CLElement) it.Current;
					coach.CLKernel.CLType argType = argument.TypeEvaluate(context);
					if ((argType != null)&&(argType.Indices != null)&&(argType.Indices.Indices != null))
					{
						// Only the first argument is used; a type with two indices, such as a
						// two-dimensional array, gives 2.
						context.Answer = new CLIntegerLiteral(argType.Indices.Indices.Count);
					}
					else
					{
						context.Answer = new CLIntegerLiteral(0L);
					}
				}
				else
				{
					throw new KernelException ();
				}
			}
			catch(System.InvalidCastException)
			{
				throw new KernelException ();
			}
			// The answer goes into the caller's context, while the value returned is a new, empty
			// Context.
			return new Context("");
		}
	}
}
