using System;

namespace coach.CLKernel.lang
{
	
	/// <summary>
	/// Title:        CLMult
	/// Description:  This class implements the multiplication operator.
	/// </summary>
	[Serializable]
	public class CLMult : CLBinaryOperator
	{
		public CLMult()
		{
		}
		// This function returns the string representation of the CLMult
		public override System.String GetString(LangContext lang)
		{
			return "mult";
		}
		public override IConvertible Compute(System.Int64 arg1, System.Int64 arg2)
		{
			return arg1 * arg2;
		}
		public override IConvertible Compute(BigInteger arg1, BigInteger arg2)
		{
			return arg1 * arg2;
		}
		public override IConvertible Compute(System.Double arg1, System.Double arg2)
		{
			return arg1 * arg2;
		}
		public override System.Int64[] Compute(System.Int64 arg1Num, System.Int64 arg1Den, System.Int64 arg2Num, System.Int64 arg2Den)
		{
			System.Int64[] r = new System.Int64[2];
			// Numerators and denominators are multiplied, then reduced: 2/3 * 3/4 gives 6/12,
			// so 1/2.
			r[0] = arg1Num * arg2Num;
			r[1] = arg1Den * arg2Den;
			System.Int64 g = CLIntegerLiteral.gcd(r[0], r[1]);
			r[0] = r[0]/g;
			r[1] = r[1]/g;
			return r;
		}
		public override IConvertible Compute(Rational arg1, Rational arg2)
		{
			BigInteger num = arg1.Numerator * arg2.Numerator;
			BigInteger den = arg1.Denominator * arg2.Denominator;
			// A zero product returns the integer 0 before any division by the gcd.
			if (num == 0)
				return new BigInteger(0);
			BigInteger g = num.gcd(den);
			BigInteger newNum = num / g;
			BigInteger newDen = den / g;
			// A reduced denominator of 1 returns a plain integer: 2/3 * 3/2 gives 1.
			if (newDen == 1)
				return newNum;
			else
				return new Rational(newNum, newDen);
		}
		
		/// <summary>
		/// (a+bi)(c+di) = (ac-bd) + (ad+bc)i. A zero imaginary part returns only the real part,
		/// 0 + 1i returns ComplexI, and a null from either part returns null.
		/// </summary>
		public override IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2, CLType outputType)
		{
			IConvertible a = arg1.RealPart;
			IConvertible b = arg1.ImaginaryPart;
			IConvertible c = arg2.RealPart;
			IConvertible d = arg2.ImaginaryPart;

			IConvertible realResult = new CLSubtract().ComputeN(ComputeN(a, c, outputType), ComputeN(b, d, outputType), outputType);
			IConvertible imagResult = new CLAdd().ComputeN(ComputeN(a, d, outputType), ComputeN(b, c, outputType), outputType);

			if (realResult != null && imagResult != null)
			{
				if (imagResult.Equals(new BigInteger(0))) 
					return realResult;
				else if (realResult.Equals(new BigInteger(0)) && imagResult.Equals(new BigInteger(1)))
					return new ComplexI();
				else 
					return new ComplexNumber(realResult, imagResult);
			}
			else return null;
		}
		
		public override IConvertible Compute(Constant arg1, Constant arg2, CLType outputType)
		{
			CLExpression left = arg1.Value;
			CLExpression right = arg2.Value;
			// Symbolic simplifications: 0*x and x*0 give 0, 1*x and x*1 give x, x*x gives
			// power(x, 2), and a number times mult(number, x) multiplies the numbers, so 2*((1/2)*x)
			// gives x. Anything else stays as an unevaluated mult.
			if (left.equals(new CLIntegerLiteral(0)) || right.equals(new CLIntegerLiteral(0)))
			{
				return new BigInteger(0);
			}
			else if (left.equals(new CLIntegerLiteral(1)))
			{
				return arg2;
			}
			else if (right.equals(new CLIntegerLiteral(1)))
			{
				return arg1;
			}
			else if (left.equals(right))
			{
				return new Constant(new CLPower().Compute0(left, new CLIntegerLiteral(2), outputType));
			}
			else if (IsNumber(left) && right is CLCall && ((CLCall) right).CallObject.ToString().Equals("mult")
				&& IsNumber((CLExpression) ((CLCall) right).Arguments.Expressions[0]))
			{
				CLExpression factor = Compute0(left, (CLExpression) ((CLCall) right).Arguments.Expressions[0], outputType);
				return new Constant(Compute0(factor, (CLExpression) ((CLCall) right).Arguments.Expressions[1], outputType));
			}
			return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1.Value, arg2.Value)));
		}

		/// <summary>
		/// True for a literal number; symbols such as pi are not.
		/// </summary>
		private static bool IsNumber(CLExpression exp)
		{
			return exp is CLNumberValue && !(exp is CLConstant);
		}
	}
}
