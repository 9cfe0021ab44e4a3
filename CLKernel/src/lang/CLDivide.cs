/*
 * Divides numbers of each kind the kernel handles, one Compute overload per operand kind. Results
 * stay exact where possible: an even quotient stays an integer and an uneven one becomes a reduced
 * fraction; only the long and double overloads produce floating point. The complex and symbolic
 * overloads build on the add, multiply, power and subtract operators through ComputeN and
 * Compute0, and call this operator's own ComputeN for the quotient of each component.
 */
namespace coach.CLKernel.lang {
	using System;
	
	[Serializable()]
	public class CLDivide: CLBinaryOperator {
		public CLDivide() {}
		
		
		override public String GetString(LangContext lang) {
			return "divide";
		}


		/// <summary>
		/// An exact quotient stays a long and any other becomes a double: 6/3 gives 2, and 7/2
		/// gives 3.5. A zero arg2 makes the % throw DivideByZeroException.
		/// </summary>
		override public IConvertible Compute(long arg1, long arg2) {
			if (arg1 % arg2 == 0)
				return arg1 / arg2;
			else return (double) arg1 / arg2;
		}

		/// <summary>
		/// An uneven quotient becomes a Rational reduced by the gcd; for example, 6/4 divides both
		/// parts by 2 and yields 3/2.
		/// </summary>
		override public IConvertible Compute(BigInteger arg1, BigInteger arg2) {
			if (arg1 % arg2.abs() == new BigInteger(0))
			    return arg1 / arg2;
			else
				return new Rational(arg1 / arg1.gcd(arg2), arg2 / arg1.gcd(arg2));
		}


		override public IConvertible Compute(double arg1, double arg2) {
			return arg1 / arg2;
		}

		/// <summary>
		/// Divides a/b by c/d as (a*d)/(b*c) and then reduces by the gcd: 1/2 divided by 3/4 gives
		/// 4/6, which reduces to 2/3.
		/// </summary>
		override public long[] Compute(long arg1Num, long arg1Den, long arg2Num, long arg2Den) {
			long[] ret = new long[2];

			ret[0] = arg1Num * arg2Den;
			ret[1] = arg1Den * arg2Num;

			long common = CLIntegerLiteral.gcd(ret[0], ret[1]);

			ret[0] = ret[0]/common;
			ret[1] = ret[1]/common;

			return ret;
		}

		override public IConvertible Compute(Rational arg1, Rational arg2) {
			BigInteger arg1Num = arg1.Numerator;
			BigInteger arg1Den = arg1.Denominator;
			BigInteger arg2Num = arg2.Numerator;
			BigInteger arg2Den = arg2.Denominator;
			
			BigInteger ansNum = (arg1Num) * (arg2Den);
			BigInteger ansDen = (arg1Den) * (arg2Num);

			BigInteger commonDivisor = ansNum.gcd(ansDen);

			// A zero numerator returns integer 0 before any reduction. A reduced denominator of 1
			// collapses to an integer: (1/2)/(1/4) gives 4/2, which reduces to 2.
			if (ansNum.Equals(new BigInteger(0)))
				return new BigInteger(0);
			else
			{
				BigInteger ansNumShort = ansNum / commonDivisor;
				BigInteger ansDenShort = ansDen / commonDivisor;

				if (ansDenShort.Equals(new BigInteger(1)))
					return ansNumShort;
				else
					return new Rational(ansNumShort, ansDenShort);
			}
		}

		/// <summary>
		/// Uses (a+bi)/(c+di) = ((ac+bd) + (bc-ad)i)/(c²+d²). For (1+2i)/(3+4i) the denominator is
		/// 25, the real part is 11/25 and the imaginary part is 2/25.
		/// </summary>
		override public IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2, CLType outputType) {
			IConvertible leftRealPart = arg1.RealPart;
			IConvertible leftImagPart = arg1.ImaginaryPart;
			IConvertible rightRealPart = arg2.RealPart;
			IConvertible rightImagPart = arg2.ImaginaryPart;

			// Dividing exactly 1 by i short-circuits to the symbolic expression 0 - i, wrapped as
			// a Constant.
			if ((leftRealPart.Equals(new BigInteger(1)) && leftImagPart.Equals(new BigInteger(0)))
				&& (arg2 is ComplexI
			    ||
			    (rightRealPart.Equals(new BigInteger(0)) && rightImagPart.Equals(new BigInteger(1)))))
			{
				return new Constant(new CLSubtract().Compute0(new CLIntegerLiteral(0), new CLComplexI(), outputType));
			}

			IConvertible realRes = null;
			IConvertible imagRes = null;

			// A purely real divisor needs no conjugate, so each component is divided by c
			// directly.
			if (rightImagPart.Equals(new BigInteger(0))) {
				
				realRes = ComputeN(leftRealPart, rightRealPart, outputType);
				imagRes = ComputeN(leftImagPart, rightRealPart, outputType);
			}
			else {
				
				IConvertible denom = new CLAdd().ComputeN(new CLPower().ComputeN(rightRealPart, new BigInteger(2), outputType), new CLPower().ComputeN(rightImagPart, new BigInteger(2), outputType), outputType);
				
				IConvertible ac = new CLMult().ComputeN(leftRealPart, rightRealPart, outputType);			
				IConvertible bd = new CLMult().ComputeN(leftImagPart, rightImagPart, outputType);
				
				realRes = ComputeN(new CLAdd().ComputeN(ac, bd, outputType), denom, outputType);
				
				IConvertible ad = new CLMult().ComputeN(leftRealPart, rightImagPart, outputType);
				IConvertible bc = new CLMult().ComputeN(rightRealPart, leftImagPart, outputType);

				imagRes = ComputeN(new CLSubtract().ComputeN(bc, ad, outputType), denom, outputType);
			}

			// Results are narrowed: a zero imaginary part returns just the real value, and exactly
			// 0 + 1i returns ComplexI.
			if (realRes != null && imagRes != null){
				if (imagRes.Equals(new BigInteger(0)))
					return realRes;
				else if (realRes.Equals(new BigInteger(0)) && imagRes.Equals(new BigInteger(1)))
					return new ComplexI();
				else
					return new ComplexNumber(realRes, imagRes);
			}
			else
				return null;
		}

		/// <summary>
		/// Symbolic quotients: 0/x gives 0, 1/x becomes x to the power -1, x/1 returns the left
		/// constant, and x/x gives 1. Anything else stays an unevaluated call named by this
		/// operator's ToString.
		/// </summary>
		override public IConvertible Compute(Constant arg1, Constant arg2, CLType outputType) {
			CLExpression leftOperand = arg1.Value;
			CLExpression rightOperand = arg2.Value;

			if (leftOperand.equals(new CLIntegerLiteral(0)))
				return new BigInteger(0);
			else if (leftOperand.equals(new CLIntegerLiteral(1)))
				return new Constant(new CLPower().Compute0(rightOperand, new CLIntegerLiteral(-1), outputType));
			else if (rightOperand.equals(new CLIntegerLiteral(1)))
				return arg1;
			else if (leftOperand.equals(rightOperand))
				return new BigInteger(1);
			else
				return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg1.Value, arg2.Value)));
		}
	}
}
