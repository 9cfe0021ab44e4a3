/*
 * Addition over the kernel's number kinds, with symbolic simplification when an operand is not
 * numeric; the base operator decides which overload runs.
 */
using System;

namespace coach.CLKernel.lang
{
	
	/// <summary>
	/// Title:        CLAdd
	/// Description:  This class implements the CLAdder.  
	/// </summary>
	[Serializable]
	public class CLAdd : CLBinaryOperator
	{
		public CLAdd()
		{
		}
		// This function returns the string representation of the CLAdd
		public override System.String GetString(LangContext lang)
		{
			return "add";
		}
		public override IConvertible Compute(System.Int64 arg1, System.Int64 arg2)
		{
			return arg1 + arg2;
		}
		public override IConvertible Compute(BigInteger arg1, BigInteger arg2)
		{
			return arg1 + arg2;
		}
		public override IConvertible Compute(System.Double arg1, System.Double arg2)
		{
			return arg1 + arg2;
		}
		public override System.Int64[] Compute(System.Int64 arg1Num, System.Int64 arg1Den, System.Int64 arg2Num, System.Int64 arg2Den)
		{
			System.Int64[] r = new System.Int64[2];
			// Adds fractions over their least common denominator, then reduces by the gcd.
			// Example: 1/6 + 1/3 gives lcm 6 and numerator 1*1 + 1*2 = 3, and 3/6 reduces by gcd 3
			// to 1/2.
			System.Int64 commonDenominator = CLIntegerLiteral.lcm(arg1Den, arg2Den);
			r[0] = arg1Num * (commonDenominator/arg1Den) + arg2Num * (commonDenominator/arg2Den);
			r[1]= commonDenominator;
			System.Int64 g = CLIntegerLiteral.gcd(r[0],r[1]);
			r[0] = r[0]/g;
			r[1] = r[1]/g;
			return r;
		}
		public override IConvertible Compute(Rational arg1, Rational arg2)
		{
			BigInteger arg1Num = arg1.Numerator;
			BigInteger arg1Den = arg1.Denominator;
			BigInteger arg2Num = arg2.Numerator;
			BigInteger arg2Den = arg2.Denominator;
			// Cross-multiplies at full precision: a/b + c/d = (ad + cb)/bd.
			BigInteger num = (arg1Num*arg2Den) + (arg2Num*arg1Den);
			BigInteger den = arg1Den*arg2Den;
			BigInteger g = num.gcd(den);
			// A zero sum returns integer 0 before the division by the gcd.
			if (num==0)
				return new BigInteger(0);
			BigInteger newNum = num / g;
			BigInteger newDen = den / g;
			// A denominator of 1 returns a plain integer instead of a Rational.
			if(newDen==1)
				return newNum;
			else
				return new Rational(newNum,newDen);
		}
		
		public override IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2, CLType outputType)
		{
			IConvertible real1 = arg1.RealPart;
			IConvertible imag1 = arg1.ImaginaryPart;

			IConvertible real2 = arg2.RealPart;
			IConvertible imag2 = arg2.ImaginaryPart;

			// Real and imaginary parts are added separately through ComputeN, so each part can be
			// any number kind; a null part makes the whole result null.
			IConvertible realResult = ComputeN(real1, real2, outputType);
			IConvertible imagResult = ComputeN(imag1, imag2, outputType);

			if (realResult != null && imagResult != null)
			{
				// A zero imaginary sum reduces to the real value, and exactly 0 + 1i becomes the
				// ComplexI value.
				if (imagResult.Equals(new BigInteger(0))) 
					return realResult;
				else if (realResult.Equals(new BigInteger(0)) && imagResult.Equals(new BigInteger(1)))
				{
					return new ComplexI();
				}
				else 
					return new ComplexNumber(realResult, imagResult);
			}
				
			else return null;
		}
		
		public override IConvertible Compute(Constant arg1, Constant arg2, CLType outputType)
		{
			CLExpression left = arg1.Value;
			CLExpression right = arg2.Value;
			// The symbolic rules are tried in order. 0 + x and x + 0 give the other operand, x + x
			// gives 2*x through CLMult, and a subtract call of the form 0 - x on either side
			// cancels against x to give 0.
			if (left.equals(new CLIntegerLiteral(0)))
			{
				return arg2;
			}
			else if (right.equals(new CLIntegerLiteral(0)))
			{
				return arg1;
			}
			else if (left.equals(right))
			{
				return new Constant(new CLMult().Compute0(new CLIntegerLiteral(2), left, outputType));
			}
			else if (left is CLCall && ((CLCall) left).CallObject.ToString().Equals("subtract"))
			{
				CLExpression firstOfLeft = (CLExpression)((CLCall) left).Arguments.Expressions[0];
				if (firstOfLeft.equals(new CLIntegerLiteral(0)))
				{
					CLExpression secondOfLeft = (CLExpression)((CLCall) left).Arguments.Expressions[1];
					if (secondOfLeft.equals(right))
					{
						return new BigInteger(0);
					}
				}
			}
			if (right is CLCall && ((CLCall) right).CallObject.ToString().Equals("subtract"))
			{
			CLExpression firstOfRight = (CLExpression)((CLCall) right).Arguments.Expressions[0];
			
			if (firstOfRight.equals(new CLIntegerLiteral(0)))
				{
				CLExpression secondOfRight = (CLExpression)((CLCall) right).Arguments.Expressions[1];
				if (secondOfRight.equals(left))
					{
						return new BigInteger(0);
					}
				}
			}

			// When no rule matches, the sum stays as an unevaluated add call.
			return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1.Value, arg2.Value)));
		}
	}
}
