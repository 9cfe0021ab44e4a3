using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Cosine operator. Rational multiples of pi whose sine is known exactly give exact values
	/// through cos(x) = sin(x + pi/2), for example cos(pi/3) = 1/2. Anything else exact is returned
	/// symbolically as a Constant wrapping the call cos(arg).
	/// </summary>
	[Serializable]
	public class CLCos : CLUnaryOperator
	{
		public CLCos()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "cos";
		}

		/// <summary>
		/// cos(0) = 1 is the only exact integer value. Any other integer n stays as cos(n).
		/// </summary>
		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(0)))
			{
				return new BigInteger(1);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		public override System.IConvertible Compute(double arg1)
		{
			return System.Math.Cos(arg1);
		}

		/// <summary>
		/// cos(a+bi) = cos(a)*cosh(b) - i*sin(a)*sinh(b). A zero imaginary part gives a real
		/// result.
		/// </summary>
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			CLMult mult = new CLMult();
			System.IConvertible a = arg1.RealPart;
			System.IConvertible b = arg1.ImaginaryPart;
			System.IConvertible real = mult.ComputeN(ComputeN(a, outputType), new CLCosh().ComputeN(b, outputType), outputType);
			System.IConvertible imag = mult.ComputeN(new BigInteger(- 1), mult.ComputeN(new CLSin().ComputeN(a, outputType), new CLSinh().ComputeN(b, outputType), outputType), outputType);
			if (imag.Equals(new BigInteger(0)))
			{
				return real;
			}
			return new ComplexNumber(real, imag);
		}

		/// <summary>
		/// The argument is simplified first. A plain number goes to ComputeN; for c*pi with c
		/// rational the sine table is read at c + 1/2.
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
			Rational coefficient = CLSin.PiCoefficient(arg);
			if (coefficient != null)
			{
				// c + 1/2 = (2*num + den) / (2*den).
				BigInteger den = coefficient.Denominator * new BigInteger(2);
				System.IConvertible answer = CLSin.SinOfPiMultiple(coefficient.Numerator * new BigInteger(2) + coefficient.Denominator, den, outputType);
				if (answer != null)
				{
					return answer;
				}
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg)));
		}
	}
}
