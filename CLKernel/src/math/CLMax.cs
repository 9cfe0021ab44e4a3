using System;

namespace coach.CLKernel.math
{
	[Serializable] public class CLMax: CLBinaryOperator
	{
		/// <summary>Constructor</summary>
		public CLMax(){}

		/// <summary>
		/// Returns the string representation of a generic maximum operator.
		/// </summary>
		/// <returns>String representation of the operator "max".</returns>
		public override String GetString(LangContext lang) 
		{
			return "max";
		}

		/// <summary>
		/// Computes the maximum of two integers.
		/// </summary>
		/// <param name="arg1">First operand.</param>
		/// <param name="arg2">Second operand.</param>
		/// <returns>The maximum of arg1 and arg2.</returns>
		public override IConvertible Compute(long arg1, long arg2)
		{
			return Math.Max(arg1, arg2);
		}

		/// <summary>
		/// Computes the maximum of two big integers.
		/// </summary>
		/// <param name="arg1">First operand.</param>
		/// <param name="arg2">Second operand.</param>
		/// <returns>The maximum of arg1 and arg2.</returns>
		public override IConvertible Compute(BigInteger arg1, BigInteger arg2)
		{
			return arg1.max(arg2);
		}

		/// <summary>
		/// Computes the maximum of two floating point numbers.
		/// </summary>
		/// <param name="arg1">First operand.</param>
		/// <param name="arg2">Second operand.</param>
		/// <returns>The maximum of arg1 and arg2.</returns>
		public override IConvertible Compute(double arg1, double arg2)
		{
			return Math.Max(arg1, arg2);
		}

		/// <summary>
		/// Computes the maximum of two rational numbers.
		/// </summary>
		/// <param name="arg1Num">Numerator of first operand.</param>
		/// <param name="arg1Den">Denominator of first operand.</param>
		/// <param name="arg2Num">Numerator of second operand.</param>
		/// <param name="arg2Den">Denominator of second operand.</param>
		/// <returns>The maximum of arg1(Num/Den) and arg2(Num/Den).</returns>
		public override long[] Compute(long arg1Num, long arg1Den, 
										long arg2Num, long arg2Den)
		{
			long[] result = new long[2];
			// Both fractions are scaled to the common denominator before comparing. For 1/2 and
			// 1/3 the lcm is 6, so 1*3 = 3 is compared with 1*2 = 2 and 1/2 is returned.
			long commonLCM = CLIntegerLiteral.lcm(arg1Den, arg2Den);

			// On equal values the second fraction is returned as given, so 2/4 against 1/2 gives
			// 1/2.
			if((arg1Num * (commonLCM / arg1Den)) >
				(arg2Num * (commonLCM / arg2Den)))
			{
				result[0] = arg1Num;
				result[1] = arg1Den;
			}
			else
			{
				result[0] = arg2Num;
				result[1] = arg2Den;
			}

			return result;
		}
	
		/// <summary>
		/// Computes the maximum of two rational numbers.
		/// </summary>
		/// <param name="arg1">First operand.</param>
		/// <param name="arg2">Second operand.</param>
		/// <returns>The maximum of arg1 and arg2.</returns>
		public override IConvertible Compute(Rational arg1, Rational arg2)
		{
			// Ties return the first operand, unlike the fraction overload above.
			if (arg1.compareTo(arg2)>=0)
				return arg1;
			else return arg2;
		}
	}
}
