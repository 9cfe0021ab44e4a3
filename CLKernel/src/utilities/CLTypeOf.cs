namespace coach.CLKernel.utilities
{
	using ArrayList = System.Collections.ArrayList;
	using IEnumerator = System.Collections.IEnumerator;
	using System;
	using System.Collections;
	using coach.CLKernel;

	/// <summary>Return a quoted string literal containing the type of the argument.
	/// If the type cannot be determined, the result is the quoted string "Null".
	/// </summary>
	[Serializable]
	public class CLTypeOf : CLLibOperator
	{
		// constructors
		public CLTypeOf() : base()
		{
		}
		/// <summary>  Returns a string describing this object. </summary>
		/// <param name="lang">The coach language (unused).
		/// </param>
		/// <returns> A string describing this object.
		/// </returns>
		public override System.String GetString(LangContext lang)
		{
			return "typeOf";
		}
		/// <summary> Evaluates the type of the first argument and stores it 
		/// as the answer of the given context.
		/// </summary>
		/// <param name="context">The context.
		/// </param>
		/// <param name="name">The operator name.
		/// </param>
		/// <param name="argumentValues">The argument value list.
		/// </param>
		/// <param name="argContext">The argument context (unused).
		/// </param>
		/// <returns> an empty context
		/// </returns>
		public override Context Call(Context context, string name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				// Only the first argument is used and any others are ignored. With no argument, or
				// one that is not a CLElement, a KernelException is raised.
				IEnumerator iter = argumentValues.Expressions.GetEnumerator();
				if (iter.MoveNext())
				{
					CLType argType = ((CLElement) iter.Current).TypeEvaluate(context);
                    if (!(argType == null))
					{
						// The answer is the quoted ToString text of the type, not its
						// language-specific GetString form.
						context.Answer = new CLStringLiteral(CLStringLiteral.Quote(argType.ToString()));
					}
					else
					{
						context.Answer = new CLStringLiteral(CLStringLiteral.Quote("Null"));
					}
				}
				else
				{
					throw new KernelException();
				}
			}
			catch (System.InvalidCastException)
			{
				throw new KernelException();
			}
			return new Context("");
		}
	}
}
