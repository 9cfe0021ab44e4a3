using System;

namespace coach.CLKernel.math
{


	/// <summary>
	/// Stands for the constant pi. Every instance equals every other, and its numeric value comes
	/// from Math.PI.
	/// </summary>
	[Serializable] public class CLPi: CLLibConstant
	{
		public CLPi(){}

		#region CLExpression methods

		/// <summary>
		/// Ignores any constant passed in, so pi cannot be redefined.
		/// </summary>
		public override void setConstant (Constant constant) {}

		public override CLType TypeEvaluate (Context context) 
		{
			return new CLType("Number");
		}

		/// <summary>
		/// Returns the string representation of the constant pi.
		/// </summary>
		/// <returns>String representation of pi.</returns>
		public override String GetString(LangContext lang)
		{
			return "Pi";
		}

		/// <summary>
		/// Tests whether the expression is equivalent to a given expression.
		/// </summary>
		/// <returns>True if both are pi, false otherwise.</returns>
		public override bool equals (CLExpression exp)
		{
			return (exp is  CLPi);
		}

		/// <summary>
		/// Returns the numeric value of the constant pi.
		/// </summary>
		/// <returns>Numeric value of pi.</returns>
		public override System.IConvertible getValue()
		{
			return Math.PI;
		}

		/// <summary>
		/// Pi is a constant, so this method does nothing.
		/// </summary>
		public override void setValue (System.IConvertible val){}

		/// <summary>
		/// Casts the constant pi to the given number type and returns the result.
		/// </summary>
		/// <param name="aType">Type (Float or Integer) to which the constant is cast.</param>
		/// <returns>The constant cast to the corresponding type.</returns>
		public override CLExpression Cast(CLType aType, Context context){
			// Float gives Math.PI and Integer gives 3, the truncated value. Any other type returns
			// this instance unchanged.
			if (aType.equals(new CLType("Float")))
				return new CLFloatLiteral(Math.PI);
			else if (aType.equals(new CLType("Integer")))
				return new CLIntegerLiteral(3L);
			else return this;
		}

		/// <summary>
		/// Returns the sign of pi.
		/// </summary>
		/// <returns>Sign of pi.</returns>
		public override int sign() {return 1;}

		#endregion

	}
}
