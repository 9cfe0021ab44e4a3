using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Sine operator. Rational multiples of pi with denominator 1, 2, 3, 4 or 6 give exact values,
	/// for example sin(pi/3) = (1/2)*sqrt(3). Anything else exact is returned symbolically as a
	/// Constant wrapping the call sin(arg).
	/// </summary>
	[Serializable]
	public class CLSin : CLUnaryOperator
	{
		public CLSin()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "sin";
		}

		/// <summary>
		/// sin(0) = 0 is the only exact integer value. Any other integer n stays as sin(n).
		/// </summary>
		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(0)))
			{
				return new BigInteger(0);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		public override System.IConvertible Compute(double arg1)
		{
			return System.Math.Sin(arg1);
		}

		/// <summary>
		/// sin(a+bi) = sin(a)*cosh(b) + i*cos(a)*sinh(b). A zero imaginary part gives a real
		/// result.
		/// </summary>
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			CLMult mult = new CLMult();
			System.IConvertible a = arg1.RealPart;
			System.IConvertible b = arg1.ImaginaryPart;
			System.IConvertible real = mult.ComputeN(ComputeN(a, outputType), new CLCosh().ComputeN(b, outputType), outputType);
			System.IConvertible imag = mult.ComputeN(new CLCos().ComputeN(a, outputType), new CLSinh().ComputeN(b, outputType), outputType);
			if (imag.Equals(new BigInteger(0)))
			{
				return real;
			}
			return new ComplexNumber(real, imag);
		}

		/// <summary>
		/// The argument is simplified first. A plain number goes to ComputeN; a rational multiple
		/// of pi is looked up in the table of exact values.
		/// </summary>
		public override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			CLExpression arg = CLSimplify.Simplify(arg1.Value);
			if (arg is CLNumberValue)
			{
				System.IConvertible ca = CLNumberValue.GetNumber((CLNumberValue) arg);
				if (ca != null && !(ca is Constant))
				{
					return ComputeN(ca, outputType);
				}
			}
			Rational coefficient = PiCoefficient(arg);
			if (coefficient != null)
			{
				System.IConvertible answer = SinOfPiMultiple(coefficient.Numerator, coefficient.Denominator, outputType);
				if (answer != null)
				{
					return answer;
				}
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg)));
		}

		/// <summary>
		/// Returns c when the expression is c*pi with c rational, or null. Recognised forms are pi,
		/// k*pi and pi*k with k an integer or rational literal, and the negations 0-X and -1*X of
		/// those forms.
		/// </summary>
		internal static Rational PiCoefficient(CLExpression arg)
		{
			if (arg is CLPi)
			{
				return new Rational(new BigInteger(1), new BigInteger(1));
			}
			if (arg is CLCall && ((CLCall) arg).Arguments.Expressions.Count == 2)
			{
				System.String op = ((CLCall) arg).CallObject.ToString();
				CLExpression left = (CLExpression) ((CLCall) arg).Arguments.Expressions[0];
				CLExpression right = (CLExpression) ((CLCall) arg).Arguments.Expressions[1];
				if ((op.Equals("subtract") && left.equals(new CLIntegerLiteral(0))) || (op.Equals("mult") && left.equals(new CLIntegerLiteral(- 1))))
				{
					Rational c = PiCoefficient(right);
					if (c != null)
					{
						return new Rational(- c.Numerator, c.Denominator);
					}
				}
				else if (op.Equals("mult"))
				{
					// Normalised to k*pi.
					if (left is CLPi)
					{
						left = right;
						right = new CLPi();
					}
					if (right is CLPi)
					{
						if (left is CLIntegerLiteral)
						{
							return new Rational(((CLIntegerLiteral) left).Integer, new BigInteger(1));
						}
						if (left is CLRational)
						{
							return ((CLRational) left).Rational;
						}
					}
				}
			}
			return null;
		}

		/// <summary>
		/// Exact sine of (num/den)*pi for a reduced denominator of 1, 2, 3, 4 or 6, or null for any
		/// other denominator. The angle is reduced modulo 2*pi, then into [0, pi/2] with
		/// sin(x+pi) = -sin(x) and sin(pi-x) = sin(x). For example, 7/6 gives -1/2 and 2/3 gives
		/// (1/2)*sqrt(3).
		/// </summary>
		internal static System.IConvertible SinOfPiMultiple(BigInteger num, BigInteger den, CLType outputType)
		{
			BigInteger g = num.gcd(den);
			num = num / g;
			den = den / g;
			if (BigInteger.Sign(den) < 0)
			{
				num = - num;
				den = - den;
			}
			if (den >= 7)
			{
				return null;
			}
			long q = BigInteger.ToInt64(den);
			long n = BigInteger.ToInt64(num % new BigInteger(2 * q));
			if (n < 0)
			{
				n = n + 2 * q;
			}
			int sign = 1;
			if (n >= q)
			{
				sign = - 1;
				n = n - q;
			}
			if (2 * n > q)
			{
				n = q - n;
			}
			if (n == 0)
			{
				return new BigInteger(0);
			}
			else if (2 * n == q)
			{
				return new BigInteger(sign);
			}
			else if (q == 6)
			{
				return new Rational(new BigInteger(sign), new BigInteger(2));
			}
			else if (q == 4 || q == 3)
			{
				// sin(pi/4) = (1/2)*sqrt(2) and sin(pi/3) = (1/2)*sqrt(3).
				return new CLMult().ComputeN(new Rational(new BigInteger(sign), new BigInteger(2)), new CLSqrt().ComputeN(new BigInteger(q == 4 ? 2 : 3), outputType), outputType);
			}
			return null;
		}
	}
}
