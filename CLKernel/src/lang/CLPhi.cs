/*
 * The phi operator gives the angle of a number. Non-negative reals give 0 and negative reals give
 * pi as a symbolic Constant. For complex numbers the angle is arccos(real part / modulus),
 * mirrored to 2pi minus that angle when the imaginary part is negative. Symbolic constants are
 * simplified first; if the result is not complex, the answer stays an unevaluated phi call.
 */
using System;
namespace coach.CLKernel.lang
{
	
	[Serializable]
	public class CLPhi:CLUnaryOperator
	{
		public CLPhi()
		{
		}
		public override System.String GetString(LangContext lang)
		{
			return "phi";
		}
		public  override System.IConvertible Compute(BigInteger arg1)
		{
			if (BigInteger.Sign(arg1) >= 0)
			{
				return new BigInteger(0L);
			}
			return new Constant(new coach.CLKernel.math.CLPi());
		}
		public  override System.IConvertible Compute(System.Double arg1)
		{
			if (arg1 >= 0)
			{
				return new BigInteger(0L);
			}
			return new Constant(new coach.CLKernel.math.CLPi());
		}
		public override System.IConvertible Compute(Rational arg1)
		{
			// Multiplying the two signs handles a negative denominator too; for example -1/3 gives
			// -1 × 1 = -1, so the result is pi.
			if (BigInteger.Sign(arg1.Numerator) * BigInteger.Sign(arg1.Denominator) >= 0)
			{
				return new BigInteger(0L);
			}
			return new Constant(new coach.CLKernel.math.CLPi());
		}
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			System.IConvertible a = arg1.RealPart;
			System.IConvertible b = arg1.ImaginaryPart;
			
			System.IConvertible modulus = new coach.CLKernel.math.CLAbs().ComputeN(arg1, outputType);
			System.IConvertible arccos_arg = new CLDivide().ComputeN(a, modulus, outputType);
			System.IConvertible angle = new coach.CLKernel.math.CLArcCos().ComputeN(arccos_arg, outputType);
			CLNumberValue imagValue = CLNumberValue.GetCLNumberValue(b);
			// For example 0 - i: the modulus is 1 and arccos(0/1) = pi/2. The imaginary sign is
			// negative, so the result is 2pi - pi/2 = 3pi/2, which keeps the angle within [0,
			// 2pi).
			int imagSign = 1;
			if (imagValue != null)
			{
				imagSign = imagValue.sign();
			}
			else if (b is Constant)
			{
				// When the imaginary part is not a plain number, it is simplified and its sign is
				// taken from CLConstant's shape-based estimate.
				imagSign = new CLConstant(new Constant(coach.CLKernel.utilities.CLSimplify.Simplify(((Constant) b).Value))).sign();
			}
			if (imagSign < 0)
			{
				angle = new CLSubtract().ComputeN(new CLMult().ComputeN(new BigInteger(2L), new Constant(new coach.CLKernel.math.CLPi()), outputType), angle, outputType);
			}
			
			return angle;
		}
		public  override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			CLExpression simplified = coach.CLKernel.utilities.CLSimplify.Simplify(arg1.Value);
			if (simplified is CLComplexNumber)
			{
				return Compute(((CLComplexNumber) simplified).ComplexNumber, outputType);
			}
			return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(simplified)));
		}
	}
}
