using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Exponential function. exp(0) = 1 and exp(1) = e are exact, complex numbers use
	/// exp(a+bi) = exp(a)*(cos(b) + i*sin(b)), so exp(pi*i) = -1. Other exact arguments stay
	/// symbolic as exp(x).
	/// </summary>
	[Serializable]
	public class CLExp : CLUnaryOperator
	{
		public CLExp()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "exp";
		}

		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(0)))
			{
				return new BigInteger(1);
			}
			else if (arg1.Equals(new BigInteger(1)))
			{
				return new Constant(new CLE());
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		public override System.IConvertible Compute(double arg1)
		{
			return System.Math.Exp(arg1);
		}

		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			CLMult mult = new CLMult();
			System.IConvertible modulus = ComputeN(arg1.RealPart, outputType);
			System.IConvertible b = arg1.ImaginaryPart;
			System.IConvertible real = mult.ComputeN(modulus, new CLCos().ComputeN(b, outputType), outputType);
			System.IConvertible imag = mult.ComputeN(modulus, new CLSin().ComputeN(b, outputType), outputType);
			if (imag.Equals(new BigInteger(0)))
			{
				return real;
			}
			else if (real.Equals(new BigInteger(0)) && imag.Equals(new BigInteger(1)))
			{
				return new ComplexI();
			}
			return new ComplexNumber(real, imag);
		}

		/// <summary>
		/// The argument is simplified first. A plain number goes to ComputeN; anything else stays
		/// as exp(arg).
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
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg)));
		}
	}
}
