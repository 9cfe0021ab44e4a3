/*
 * The subtract operator computes arg1 - arg2 for each numeric form: long, BigInteger, double, long
 * fraction pairs, Rational, complex and symbolic Constant. Results are reduced where possible. A
 * zero rational difference gives 0 and a denominator of 1 gives an integer. A complex result with
 * zero imaginary part becomes its real part. Symbolic operands go through a few rewrite rules
 * before falling back to an unevaluated subtract call.
 */
using System;
namespace coach.CLKernel.lang
{
	
	[Serializable]
	public class CLSubtract:CLBinaryOperator
	{
		public CLSubtract()
		{
		}
		public override System.String GetString(LangContext lang)
		{
			return "subtract";
		}
		public  override System.IConvertible Compute(long arg1, long arg2)
		{
			return arg1 - arg2;
		}
		public  override System.IConvertible Compute(BigInteger arg1, BigInteger arg2)
		{
			return arg1 - arg2;
		}
		public  override System.IConvertible Compute(System.Double arg1, System.Double arg2)
		{
			return arg1 - arg2;
		}
		public  override long[] Compute(long arg1Num, long arg1Den, long arg2Num, long arg2Den)
		{
			long[] res = new long[2];
			// Example 1/2 - 1/3: the lcm is 6, 1×3 - 1×2 = 1, the gcd of 1 and 6 is 1, so the
			// result is {1, 6}.
			long den = CLIntegerLiteral.lcm(arg1Den, arg2Den);
			res[0] = arg1Num * (den / arg1Den) - arg2Num * (den / arg2Den);
			res[1] = den;
			long gcd = CLIntegerLiteral.gcd(res[0], res[1]);
			res[0] = res[0] / gcd;
			res[1] = res[1] / gcd;
			return res;
		}
		public override System.IConvertible Compute(Rational arg1, Rational arg2)
		{
			BigInteger n1 = arg1.Numerator;
			BigInteger d1 = arg1.Denominator;
			BigInteger n2 = arg2.Numerator;
			BigInteger d2 = arg2.Denominator;
			// Cross-multiplying 3/2 - 1/2 gives num = 6 - 2 = 4 and den = 4. The gcd is 4, so the
			// result is 1/1, which is returned as the integer 1.
			BigInteger num = n1 * d2 - n2 * d1;
			BigInteger den = d1 * d2;
			BigInteger gcd = num.gcd(den);
			// A zero numerator returns integer 0 before any division by gcd.
			if (num.Equals(new BigInteger(0L)))
			{
				return new BigInteger(0L);
			}
			BigInteger newNum = num / gcd;
			BigInteger newDen = den / gcd;
			if (newDen.Equals(new BigInteger(1L)))
			{
				return newNum;
			}
			return new Rational(newNum, newDen);
		}
		public override System.IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2, CLType outputType)
		{
			System.IConvertible a1 = arg1.RealPart;
			System.IConvertible a2 = arg1.ImaginaryPart;
			System.IConvertible b1 = arg2.RealPart;
			System.IConvertible b2 = arg2.ImaginaryPart;
			// Real and imaginary parts are subtracted separately through ComputeN. If either comes
			// back null, the whole result is null.
			System.IConvertible newA = ComputeN(a1, b1, outputType);
			System.IConvertible newB = ComputeN(a2, b2, outputType);
			if (newA != null && newB != null)
			{
				if (newB.Equals(new BigInteger(0L)))
				{
					return newA;
				}
				else if (newA.Equals(new BigInteger(0L)) && newB.Equals(new BigInteger(1L)))
				{
					return new ComplexI();
				}
				return new ComplexNumber(newA, newB);
			}
			return null;
		}
		public override System.IConvertible Compute(Constant arg1, Constant arg2, CLType outputType)
		{
			CLExpression c1 = arg1.Value;
			CLExpression c2 = arg2.Value;
			// x - 0 returns arg1 unchanged, and x - x returns 0.
			if (c2.equals(new CLIntegerLiteral(0L)))
			{
				return arg1;
			}
			if (c1.equals(c2))
			{
				return new BigInteger(0L);
			}
			// (0 - y) - y is rewritten to -2·y; for example -pi - pi becomes mult(-2, pi).
			if (c1 is CLCall && ((CLCall) c1).CallObject.ToString().Equals("subtract"))
			{
				CLExpression firstArg = (CLExpression) ((CLCall) c1).Arguments.Expressions[0];
				if (firstArg.equals(new CLIntegerLiteral(0L)))
				{
					CLExpression arg1neg = (CLExpression) ((CLCall) c1).Arguments.Expressions[1];
					if (arg1neg.equals(c2))
					{
						return new Constant(new CLMult().Compute0(new CLIntegerLiteral(- 2L), arg1neg, outputType));
					}
				}
			}
			else if (c2 is CLCall && ((CLCall) c2).CallObject.ToString().Equals("subtract"))
			{
				CLExpression firstArg = (CLExpression) ((CLCall) c2).Arguments.Expressions[0];
				if (firstArg.equals(new CLIntegerLiteral(0L)))
				{
					CLExpression arg2neg = (CLExpression) ((CLCall) c2).Arguments.Expressions[1];
					if (arg2neg.equals(c1))
					{
						return new Constant(new CLMult().Compute0(new CLIntegerLiteral(2L), arg2neg, outputType));
					}
				}
			}
			return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1.Value, arg2.Value)));
		}
	}
}
