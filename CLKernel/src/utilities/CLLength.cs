using System;
using System.Collections;

using coach.CLKernel;

namespace coach.CLKernel.utilities
{
	/// <summary> Name: CLLength.cs
	/// Description: constructs a CL library function to find the length
	/// of a string or aggregate.
	/// 
	/// Limitations: none
	/// 
	/// Creation Date: 11/10/98
	/// </summary>
	[Serializable]
	public class CLLength : CLLibOperator
	{

		public override string GetString(LangContext lang)
		{
			return "length";
		}

		public override Context Call(Context context, string name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				IEnumerator args = argumentValues.Expressions.GetEnumerator();
				if (args.MoveNext())
				{
					// obj is either 'string' type or 'aggregate' type
					CLExpression obj = (CLExpression) args.Current;
					
					// so assume it is a sequence, or aggregate (array literal type)
					CLIntegerLiteral val = new CLIntegerLiteral(0L);
					
					// A string gives the length of its text without quotes. Any other argument that
					// is not an aggregate, or an aggregate without a sequence or list, gives length 0.
					if (obj is CLStringLiteral)
					{
						val = new CLIntegerLiteral(CLStringLiteral.UnQuote(((CLStringLiteral) obj).String).Length);
					}
					else if (obj != null && obj is CLAggregate)
					{
						CLAggregate agg = (CLAggregate) obj;
						if (agg.Sequence != null)
						{
							ArrayList expList = agg.Sequence.Expressions;
							
							// get verified size from list
							if (expList != null)
							{
								val = new CLIntegerLiteral(expList.Count);
							}
						}
					}
					context.Answer = val;
				}
				else
				{
					// A call with no arguments is an error. Arguments after the first are ignored.
					throw new KernelException();
				}
			}
			catch (System.InvalidCastException)
			{
				throw new KernelException();
			}
			// The length is left in the caller's context; the returned Context carries no answer.
			return new Context("");
		}
	} // end class
}
