using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Square root operator. Perfect squares give exact roots, other exact numbers stay symbolic
	/// as sqrt(x), and negative real numbers give imaginary results: sqrt(-4) = 2i, sqrt(-1) = i.
	/// </summary>
	[Serializable]
	public class CLSqrt : CLUnaryOperator
	{
		public CLSqrt()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "sqrt";
		}

		/// <summary>
		/// sqrt(9) = 3 and sqrt(3) stays sqrt(3). A negative integer -n gives i*sqrt(n).
		/// </summary>
		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (BigInteger.Sign(arg1) < 0)
			{
				return Imaginary(Compute(- arg1));
			}
			System.IConvertible root = new CLIntegerLiteral(arg1).root(2);
			if (root is BigInteger)
			{
				return root;
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		/// <summary>
		/// A negative double -x gives the imaginary number i*sqrt(x).
		/// </summary>
		public override System.IConvertible Compute(double arg1)
		{
			if (arg1 < 0)
			{
				return new ComplexNumber(0.0, System.Math.Sqrt(- arg1));
			}
			return System.Math.Sqrt(arg1);
		}

		/// <summary>
		/// sqrt(4/9) = 2/3 when numerator and denominator are both perfect squares; any other
		/// positive rational stays sqrt(r). A negative rational -r gives i*sqrt(r).
		/// </summary>
		public override System.IConvertible Compute(Rational arg1)
		{
			BigInteger num = arg1.Numerator;
			BigInteger den = arg1.Denominator;
			if (BigInteger.Sign(num) * BigInteger.Sign(den) < 0)
			{
				return Imaginary(Compute(new Rational(num.abs(), den.abs())));
			}
			System.IConvertible numRoot = new CLIntegerLiteral(num.abs()).root(2);
			System.IConvertible denRoot = new CLIntegerLiteral(den.abs()).root(2);
			if (numRoot is BigInteger && denRoot is BigInteger)
			{
				if (denRoot.Equals(new BigInteger(1)))
				{
					return numRoot;
				}
				return new Rational((BigInteger) numRoot, (BigInteger) denRoot);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLRational(arg1))));
		}

		/// <summary>
		/// The principal root z^(1/2), computed by the power operator in polar form.
		/// </summary>
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			return new CLPower().ComputeN(arg1, new Rational(new BigInteger(1), new BigInteger(2)), outputType);
		}

		/// <summary>
		/// The argument is simplified first. A plain number goes to ComputeN; anything else stays
		/// as sqrt(arg).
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

		/// <summary>
		/// i times the given root: 1 gives ComplexI, anything else 0 + root*i.
		/// </summary>
		private static System.IConvertible Imaginary(System.IConvertible root)
		{
			if (root.Equals(new BigInteger(1)))
			{
				return new ComplexI();
			}
			return new ComplexNumber(new BigInteger(0), root);
		}
	}
}
