using System;

namespace coach.CLKernel.utilities
{
	/// <summary>
	/// Summary description for LoadPackageFromEPL.
	/// </summary>
	[Serializable]
	public class CLLoadPackageFromEPL: CLLibOperator
	{
		public CLLoadPackageFromEPL()
		{
		}

		/// <summary>
		/// Calculates a string representation of:
		/// (a) 'LoadPackageFromEPL' for names and
		/// (b) 'LoadPackageFromEPL a1...' for symbolic computation.
		/// </summary>
		/// <param name="lang">The output language.</param>
		/// <returns>The string representation.</returns>
		public override String GetString(LangContext lang) 
		{
			return "LoadPackageFromEPL";
		}

		/// <summary>
		/// When kernel evaluates a call to 'LoadPackageFromEPL', this method is invoked.
		/// </summary>
		/// <param name="context">Input context.</param>
		/// <param name="name">Name of 'LoadPackageFromEPL'.</param>
		/// <param name="argumentValues">Arguments passed to 'LoadPackageFromEPL'.</param>
		/// <param name="argContext">No functionality.</param>
		public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				// Only a string literal as first argument is accepted; other kinds become a
				// KernelException.
				CLStringLiteral package = (CLStringLiteral)argumentValues.Expressions[0];
				// The package name is unquoted for loading, but the answer keeps the literal as
				// given, quotes included.
				context.Kernel.LoadPackage(CLStringLiteral.UnQuote(package.String));
				context.Answer = package;
			}
			catch (System.InvalidCastException e)
			{
				throw new KernelException(e, "Wrong argument!");
			}
			// The answer travels in the input context; the returned Context is a fresh empty one.
			return new Context("");
		}
	}
}
