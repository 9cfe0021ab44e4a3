using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	/// <summary>
	/// Absolute value. Real numbers keep their kind, complex numbers give sqrt(a^2 + b^2), for
	/// example abs(3+4i) = 5 and abs(1+i) = sqrt(2).
	/// </summary>
	[Serializable]
	public class CLAbs : CLUnaryOperator
	{
		public CLAbs()
		{
		}

		public override System.String GetString(LangContext lang)
		{
			return "abs";
		}

		public override System.IConvertible Compute(BigInteger arg1)
		{
			return arg1.abs();
		}

		public override System.IConvertible Compute(double arg1)
		{
			return System.Math.Abs(arg1);
		}

		public override System.IConvertible Compute(Rational arg1)
		{
			return new Rational(arg1.Numerator.abs(), arg1.Denominator.abs());
		}

		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			CLMult mult = new CLMult();
			System.IConvertible a = arg1.RealPart;
			System.IConvertible b = arg1.ImaginaryPart;
			System.IConvertible square = new CLAdd().ComputeN(mult.ComputeN(a, a, outputType), mult.ComputeN(b, b, outputType), outputType);
			return new CLSqrt().ComputeN(square, outputType);
		}

		/// <summary>
		/// The argument is simplified first. A plain number goes to ComputeN, a library constant
		/// such as pi or e is its own absolute value when its sign is positive, and anything else
		/// stays as abs(arg).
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
			if (arg is CLLibConstant && ((CLLibConstant) arg).sign() > 0)
			{
				return new Constant(arg);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg)));
		}
	}
}
