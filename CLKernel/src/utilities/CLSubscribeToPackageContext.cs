using System;

namespace coach.CLKernel.utilities
{
	/// <summary>
	/// Summary description for CLSubscribeToPackageContext.
	/// </summary>
	[Serializable]
	public class CLSubscribeToPackageContext : CLLibOperator
	{
		public CLSubscribeToPackageContext()
		{
		}

		public override String GetString(LangContext lang)
		{
			return "SubscribeToPackageContext";
		}

		/// <summary>
		/// When kernel evaluates a call to 'SubscribeToPackageContext', this method is invoked.
		/// </summary>
		/// <param name="context">Input context.</param>
		/// <param name="name">Name of 'SubscribeToPackageContext'. No functionality.</param>
		/// <param name="argumentValues">Arguments passed to 'SubscribeToPackageContext'.</param>
		/// <param name="argContext">No functionality.</param>
		public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				// The first argument must be a string literal. It is passed on with its quotes as
				// stored, unlike the hide-list names below.
				CLStringLiteral package = (CLStringLiteral)argumentValues.Expressions[0];
				System.Collections.ArrayList hideList = null;
				// With one argument hideList stays null. An aggregate with no sequence gives an
				// empty list instead.
				if (argumentValues.Expressions.Count > 1)
				{
					hideList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
					CLAggregate aggregate = (CLAggregate)argumentValues.Expressions[1];
					CLExpressionSeq contents = aggregate.Sequence;
					if (contents != null)
					{
						for (int i = 0; i < contents.Expressions.Count; i++)
						{
							hideList.Add(CLStringLiteral.UnQuote(((CLStringLiteral)contents.Expressions[i]).String));
						}
					}
				}
				// The subscription is made against the kernel root context.
				context.SubscribeToPackageContext(package.String, context.Kernel.RootContext, hideList);
				context.Answer = package;
			}
			catch (System.InvalidCastException e)
			{
				throw new KernelException(e, "Wrong argument!");
			}
			return new Context("");
		}
	}
}
