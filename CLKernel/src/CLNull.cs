using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Class CLNull defines a null value.
	/// </summary>
	[Serializable]
	public class CLNull : CLExpression
	{

		public CLNull(){}

		/// <summary>
		/// Unlike the literals, null does not count as terminal.
		/// </summary>
		public override Boolean Terminal
		{
			get
			{
				return false;
			}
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
		/// The Null type cannot be evaluated since it is not supported.
		/// This method therefore returns null.
		/// </summary>
		/// <returns>null.</returns>
		public override CLType TypeEvaluate (Context context) 
		{
			// Callers must accept a null type here.
			return null;
		}

		/// <summary>
		/// Calculates the string representation of a Null value.
		/// </summary>
		/// <returns>String representation of the null value, i.e. 'NULL'.</returns>
		public override String GetString(LangContext lang) 
		{
			return lang.Get("NULL");
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			return new EPLCode("null");
		}

		/// <summary>
		/// This method returns the list of elements that the null value depends upon.
		/// Since a null value has no parameters, it returns an empty list.
		/// </summary>
		/// <returns>An empty vector (list).</returns>
		public override System.Collections.ArrayList dependencies()
		{
            // A new empty list is returned on every call, so callers may add to it.
            return System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		}

		/// <summary>
		/// Compares two null values for equality.
		/// </summary>
		/// <param name="exp">The other (Null) value.</param>
		/// <returns>Returns false if the other value is not a null value or undefined.</returns>
		public override bool equals (CLExpression exp){

			// A null argument gives false.
			return exp != null && exp is CLNull;

		}

	}
}
