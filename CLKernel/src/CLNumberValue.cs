using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Base of the number values. Each holds its number as an IConvertible, the form in which the
	/// operators compute: BigInteger (CLIntegerLiteral), Double (CLFloatLiteral), Rational
	/// (CLRational), ComplexNumber (CLComplexNumber) or Constant (CLConstant). The static methods
	/// convert between the two forms.
	/// </summary>
	[Serializable]
	public abstract class CLNumberValue : CLValue
	{
		public abstract IConvertible getValue();

		public abstract void setValue(IConvertible val);

		/// <summary>
		/// -1, 0 or 1.
		/// </summary>
		public abstract int sign();

		/// <summary>
		/// The number an operator computes with. A CLConstant gives its Constant, so pi and e stay
		/// symbolic; an empty CLConstant gives null.
		/// </summary>
		public static IConvertible GetNumber(CLNumberValue number)
		{
			if (number is CLConstant)
			{
				return ((CLConstant) number).getConstant();
			}
			return number.getValue();
		}

		/// <summary>
		/// The number value holding a computed number: an integer (BigInteger, Int64, Int32) gives
		/// a CLIntegerLiteral, a Double a CLFloatLiteral, a Rational a CLRational (a CLIntegerLiteral
		/// when its denominator is 1), a ComplexNumber a CLComplexNumber. Anything else, a Constant
		/// among them, gives null.
		/// </summary>
		public static CLNumberValue GetCLNumberValue(IConvertible number)
		{
			if (number is BigInteger)
			{
				return new CLIntegerLiteral((BigInteger) number);
			}
			else if (number is long || number is int)
			{
				return new CLIntegerLiteral(Convert.ToInt64(number));
			}
			else if (number is double)
			{
				return new CLFloatLiteral((double) number);
			}
			else if (number is Rational)
			{
				if (((Rational) number).Denominator == 1)
				{
					return new CLIntegerLiteral(((Rational) number).Numerator);
				}
				return new CLRational((Rational) number);
			}
			else if (number is ComplexNumber)
			{
				return new CLComplexNumber((ComplexNumber) number);
			}
			return null;
		}

		/// <summary>
		/// The expression for a computed value: a number as GetCLNumberValue gives it, or the
		/// expression of a Constant; null otherwise.
		/// </summary>
		public static CLExpression GetCLExpression(IConvertible value)
		{
			CLNumberValue number = GetCLNumberValue(value);
			if (number != null)
			{
				return number;
			}
			else if (value is Constant)
			{
				return ((Constant) value).Value;
			}
			return null;
		}
	}
}
