using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for CLStringLiteral.
	/// </summary>
	[System.Serializable] public class CLStringLiteral: CLValue
	{
		private String mString;

		public virtual String String
		{
			get
			{
				return mString;
			}
			set
			{
				mString = value;
			}
		}
		
		/// <summary>Constructor</summary>
		public CLStringLiteral()
		{
			// Leaves mString null; equals needs it set.
			Type = new CLType("String");
		}

		/// <summary>
		/// Checks whether the expression is in a "terminal" form
		/// Note: CLValue cannot be implemented as a subset of CLConstant
		/// by making it CLValue subclass of CLLiteral, since CLValue
		/// (as a super class of CLPackageReference) belongs to the Expression
		/// category and CLLiteral belongs to the Constant category.  
		/// </summary>
		public override bool Terminal
		{
			get 
			{
				return true;
			}
		}
		

		/// <summary>Constructor</summary>
		public CLStringLiteral(String s)
		{
			mString = s;
			Type = new CLType("String");
		}

		/// <summary>
		/// Sets the execution context with the current expression as input.
		/// </summary>
		/// <param name="context">The Context input.</param>
		/// <returns>The modified Context.</returns>
		protected internal override Context Execute(Context context)
		{
			context.Answer = this;	
			return context;
		}

		/// <summary>
		/// Computes the string representation of a String literal. 
		/// </summary>
		/// <returns>String within quotes.</returns>
		public override String GetString(LangContext lang) 
		{
			// Returns the text as stored; quotes appear only if they are part of it.
			return mString;
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// Emits the stored text verbatim, so a quoted value yields a quoted target-language
			// string.
			return new EPLCode(mString);
		}

		/// <summary>
		/// Checks whether the current expression is equal to expression passed as argument
		/// </summary>
		/// <returns>true if the current expression and the argument are equivalent</returns>
		public override bool equals(CLExpression exp)
		{
			bool result = false;
			// Needs an exact type match, so a subclass instance never equals a base instance.
			if (exp.GetType() == this.GetType())
			{
				result = (mString.Equals(((CLStringLiteral)exp).String));
			}
			return result;
		}

		/// <summary>
		/// Return a copy of the string with quotation.
		/// </summary>
		public static String Quote(String str)
		{
            // Adds one quote on each side; inner quotes are left as they are.
            return "\"" + str + "\"";
		}

		/// <summary>
		/// Return a copy of the string not containing quote mark surrounding.
		/// </summary>
		public static String UnQuote(String str)
		{
			String tmp = str;
			// Each end is stripped once, so "\"abc\"" and "\"abc" both give abc, and a lone quote
			// gives the empty text.
			if (str.StartsWith("\""))
			{
				tmp = tmp.Substring(1, tmp.Length-1);
			}
			if (tmp.EndsWith("\""))
			{
				tmp = tmp.Substring(0, tmp.Length-1);
			}
			return tmp;
		}
	}
}
