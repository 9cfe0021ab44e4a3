using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Natural logarithm. log(1) = 0 and log(e) = 1 are exact, negative real numbers give
	/// log(|x|) + pi*i, and complex numbers give log(|z|) + phi(z)*i. Other exact arguments stay
	/// symbolic as log(x).
	/// </summary>
	[Serializable]
	public class CLLog : CLUnaryOperator
	{
		public CLLog()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "log";
		}

		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(1)))
			{
				return new BigInteger(0);
			}
			else if (BigInteger.Sign(arg1) < 0)
			{
				return new ComplexNumber(Compute(- arg1), new Constant(new CLPi()));
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		/// <summary>
		/// A negative double -x gives log(x) + pi*i; 0 gives negative infinity.
		/// </summary>
		public override System.IConvertible Compute(double arg1)
		{
			if (arg1 < 0)
			{
				return new ComplexNumber(System.Math.Log(- arg1), System.Math.PI);
			}
			return System.Math.Log(arg1);
		}

		public override System.IConvertible Compute(Rational arg1)
		{
			if (BigInteger.Sign(arg1.Numerator) * BigInteger.Sign(arg1.Denominator) < 0)
			{
				return new ComplexNumber(Compute(new Rational(arg1.Numerator.abs(), arg1.Denominator.abs())), new Constant(new CLPi()));
			}
			return base.Compute(arg1);
		}

		/// <summary>
		/// log(z) = log(|z|) + phi(z)*i, with phi in [0, 2*pi). For example, log(i) = (pi/2)*i.
		/// </summary>
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			System.IConvertible real = ComputeN(new CLAbs().ComputeN(arg1, outputType), outputType);
			System.IConvertible imag = new CLPhi().ComputeN(arg1, outputType);
			if (imag.Equals(new BigInteger(0)))
			{
				return real;
			}
			return new ComplexNumber(real, imag);
		}

		/// <summary>
		/// The argument is simplified first. A plain number goes to ComputeN, e gives 1, and
		/// anything else stays as log(arg).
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
			if (arg is CLE)
			{
				return new BigInteger(1);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg)));
		}
	}
}
