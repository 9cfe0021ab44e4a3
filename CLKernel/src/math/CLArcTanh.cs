/*
 * Computes the inverse hyperbolic tangent, shown as "atanh", for each numeric representation. An
 * integer zero gives an exact 0. Other integers and rationals are promoted to complex numbers with
 * a zero imaginary part. Doubles and complex numbers use (ln(1+x) - ln(1-x)) / 2. A Constant is
 * simplified and then either computed numerically or kept as a symbolic quotient.
 */
using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	[Serializable]
	public class CLArcTanh : CLUnaryOperator
	{

		public CLArcTanh() : base()
		{
		}
		
		public override string GetString(LangContext lang)
		{
			return "atanh";
		}
		
		public override System.IConvertible Compute(BigInteger arg1, CLType outputType)
		{
			// The exact shortcut keeps atanh(0) as the integer 0 instead of a complex result.
			if (arg1.Equals(new BigInteger(0L)))
				return new BigInteger(0L);
			else
				return ComputeN(new ComplexNumber(arg1, new BigInteger(0L)), outputType);
		}
		
		public override System.IConvertible Compute(Rational arg1, CLType outputType)
		{
			return ComputeN(new ComplexNumber(arg1, new BigInteger(0L)), outputType);
		}

		public override System.IConvertible Compute(double arg1)
		{
			// For x = 0.5: ln 1.5 - ln 0.5 = ln 3 ≈ 1.0986, halved ≈ 0.5493. At x = 1, Math.Log(0)
			// is negative infinity, so the result is positive infinity.
			return (System.Math.Log(1.0 + arg1) - System.Math.Log(1.0 - arg1)) / 2.0;
		}

		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			System.IConvertible numerator1 = new CLLog().ComputeN(new CLAdd().ComputeN(new BigInteger(1), arg1, outputType), outputType);
			System.IConvertible numerator2 = new CLLog().ComputeN(new CLSubtract().ComputeN(new BigInteger(1), arg1, outputType), outputType);
			return new CLDivide().ComputeN(new CLSubtract().ComputeN(numerator1, numerator2, outputType), new BigInteger(2), outputType);
		}
		
		public override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			CLExpression arg1Simplified = CLSimplify.Simplify(arg1.Value);
			if (arg1Simplified is CLNumberValue) {
				System.IConvertible number = CLNumberValue.GetNumber((CLNumberValue) arg1Simplified);
				// Only a simplified value that is a plain number is computed directly. Anything
				// else falls through to the symbolic form.
				if (number != null && !(number is Constant)) {
					return ComputeN(number, outputType);
				}
			}
			CLExpression numerator1 = new CLLog().Compute0(new CLAdd().Compute0(new CLIntegerLiteral(1), arg1Simplified, outputType), outputType);
			CLExpression numerator2 = new CLLog().Compute0(new CLSubtract().Compute0(new CLIntegerLiteral(1), arg1Simplified, outputType), outputType);
			// The same formula is built symbolically from the library operators and wrapped back
			// into a Constant.
			return new Constant(new CLDivide().Compute0(new CLSubtract().Compute0(numerator1, numerator2, outputType), new CLIntegerLiteral(2), outputType));
		}
	}
}
