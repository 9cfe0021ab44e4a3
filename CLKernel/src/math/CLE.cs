using System;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Class CLE allows to represent and operate on euler numbers.
	/// </summary>

	[Serializable] public class CLE : CLLibConstant
	{
		/// <summary>Constructor</summary>
		public CLE(){}

		#region CLExpression methods

		/// <summary>
		/// Euler numbers are always of the type Number.
		/// </summary>
		/// <returns>Type of the euler number, i.e. Number.</returns>
		public override CLType TypeEvaluate (Context context) 
		{
			// Reports the general Number type, so a concrete Float or Integer value only appears
			// through Cast.
			return new CLType("Number");
		}

		/// <summary>
		/// The string representation of the euler number is the lower case 'e'.
		/// </summary>
		/// <returns>String representation of the euler number, i.e. 'e'.</returns>
		public override String GetString(LangContext lang) 
		{
			return "e";
		}

		/// <summary>
		/// Tests whether the expression is equivalent to a given expression.
		/// </summary>
		/// <returns>True if both are euler numbers, false otherwise.</returns>
		public override bool equals (CLExpression exp) 
		{
			// Every instance of CLE equals every other, so e compares as a single constant.
			return (exp is CLE);
		}

		/// <summary>
		/// Euler numbers have no numeric value, as they are represented by a symbol.
		/// This method thus does nothing.
		/// </summary>
		public override void setValue (System.IConvertible val){}

		/// <summary>
		/// Casts the euler number to the given number type and returns the result.
		/// </summary>
		/// <param name="aType">Type (Float or Integer) to which the euler number is cast.</param>
		/// <returns>The euler number cast to the corresponding type.</returns>
		public override CLExpression Cast(CLType aType, Context context) {
			// Float gives Math.E and Integer gives 2, the truncated value. Any other type leaves e
			// symbolic by returning this instance.
			if (aType.equals(new CLType("Float")))
				return new CLFloatLiteral(Math.E);
			else if (aType.equals(new CLType("Integer")))
				return new CLIntegerLiteral(2L);
			else return this;
		}

		/// <summary>
		/// Returns the sign of the euler number.
		/// </summary>
		/// <returns>Sign of euler number</returns>
		public override int sign() {return 1;}

		#endregion

	}
}
