/*
 * Implements rangeSize, which builds an aggregate of evenly spaced numbers from a start, an
 * optional end and a size. Integer arguments yield integers when the span divides evenly and
 * floats otherwise. Other numbers are converted to double and yield floats. A failed cast becomes
 * a KernelException.
 */
using System;

namespace coach.CLKernel.utilities
{
	/// <summary>
	/// Summary description for CLRangeSize.
	/// </summary>
	[Serializable]
	public class CLRangeSize : CLLibOperator
	{
		public CLRangeSize()
		{
		}

		public override String GetString(LangContext lang)
		{
			return "rangeSize";
		}

		/// <summary>
		/// When kernel evaluates a call to 'rangeSize', this method is invoked.
		/// </summary>
		/// <param name="context">Input context.</param>
		/// <param name="name">Name of 'rangeSize'. No functionality.</param>
		/// <param name="argumentValues">Arguments passed to 'rangeSize'.</param>
		/// <param name="argContext">No functionality.</param>
		public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				System.Collections.ArrayList list = argumentValues.Expressions;
				System.Collections.ArrayList result = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
				// The integer path needs each of the first three arguments to be an integer
				// literal, and arguments beyond the third are ignored.
				if (list[0] is CLIntegerLiteral && (list.Count < 2 || list[1] is CLIntegerLiteral) && (list.Count < 3 || list[2] is CLIntegerLiteral))
				{
					int rstart=1;
					int rend=1;
					int rsize=1;
					// One argument gives equal start and end with size 1, two give start and size,
					// and three give start, end and size.
					if (list.Count == 1)
					{
						rstart = BigInteger.ToInt32(((CLIntegerLiteral)list[0]).Integer);
						rend = rstart;
					}
					else if (list.Count == 2)
					{
						rstart = BigInteger.ToInt32(((CLIntegerLiteral)list[0]).Integer);
						rend = rstart;
						rsize = BigInteger.ToInt32(((CLIntegerLiteral)list[1]).Integer);
					}
					else
					{
						rstart = BigInteger.ToInt32(((CLIntegerLiteral)list[0]).Integer);
						rend = BigInteger.ToInt32(((CLIntegerLiteral)list[1]).Integer);
						rsize = BigInteger.ToInt32(((CLIntegerLiteral)list[2]).Integer);
					}
					// An end below the start is raised to the start, so the range collapses to one
					// point.
					if (rstart > rend)
					{
						rend = rstart;
					}
					if (rstart == rend)
					{
						// With equal ends the start is repeated size plus one times, so
						// rangeSize(4) gives 4, 4.
						for (int i=0; i<= rsize; i++)
						{
							result.Add(new CLIntegerLiteral(rstart));
						}
					}
					else if (rsize <= 0)
					{
						throw new KernelException("The size of rangeSize should be positive");
					}
					else if ((rend - rstart) % rsize == 0)
					{
						// When the span divides evenly the steps stay integer: (0, 10, 5) gives 0,
						// 2, 4, 6, 8, 10.
						for (int i = rstart; i <= rend; i += (rend - rstart) / rsize)
						{
							result.Add(new CLIntegerLiteral(i));
						}
					}
					else
					{
						// A span that does not divide evenly uses a fractional step, so (0, 10, 3)
						// starts at 0 and adds 10/3 each time while the value stays at or below
						// 10.
						for (double i = rstart; i <= rend; i += (rend - rstart) / (double)rsize)
						{
							result.Add(new CLFloatLiteral(i));
						}
					}
				}
				else
				{
					double rstart=1;
					double rend=1;
					double rsize=1;
					if (list.Count == 1)
					{
						rstart = System.Convert.ToDouble(((CLNumberValue)list[0]).getValue());
						rend = rstart;
					}
					else if (list.Count == 2)
					{
						rstart = System.Convert.ToDouble(((CLNumberValue)list[0]).getValue());
						rend = rstart;
						rsize = System.Convert.ToDouble(((CLNumberValue)list[1]).getValue());
					}
					else
					{
						rstart = System.Convert.ToDouble(((CLNumberValue)list[0]).getValue());
						rend = System.Convert.ToDouble(((CLNumberValue)list[1]).getValue());
						rsize = System.Convert.ToDouble(((CLNumberValue)list[2]).getValue());
					}
					if (rstart > rend)
					{
						rend = rstart;
					}
					if (rstart == rend)
					{
						for (int i=0; i<= rsize; i++)
						{
							result.Add(new CLFloatLiteral(rstart));
						}
					}
					else if (rsize < 0)
					{
						throw new KernelException("The size of rangeSize should be positive");
					}
					else
					{
						// Only a negative size is rejected here. A zero size with the start below
						// the end gives an infinite step, so only the start is added.
						for (double i = rstart; i <= rend; i += (rend - rstart) / rsize)
						{
							result.Add(new CLFloatLiteral(i));
						}
					}
				}
				// The values are stored as an aggregate in the caller's context, and a new empty
				// context is returned.
				context.Answer = new CLAggregate(new CLExpressionSeq(result));
			}
			catch (System.InvalidCastException)
			{
				throw new KernelException("Arguments of rangeSize should be numbers");
			}

			return new Context("");
		}
	}
}
