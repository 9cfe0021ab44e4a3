/*
 * Tangent in exact, floating and symbolic forms. Integers give 0 for zero and an unevaluated
 * tan(n) otherwise, doubles use Math.Tan, and complex arguments are sin divided by cos. Constant
 * arguments are simplified and matched against known multiples of pi, possibly negated, to return
 * exact values. Anything unmatched is returned as a symbolic tan of the simplified argument.
 */
using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	[Serializable]
	public class CLTan : CLUnaryOperator
	{
		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public CLTan()
		{
		}

		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			return "tan";
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(0)))
			{
				return new BigInteger(0);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(double arg1)
		{
			return System.Math.Tan(arg1);
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			return (new CLDivide()).ComputeN((new CLSin()).Compute(arg1, outputType), (new CLCos()).Compute(arg1, outputType), outputType);
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			System.IConvertible answer = null;

			CLExpression arg = arg1.Value;

			arg = CLSimplify.Simplify(arg);
			if (arg is CLNumberValue)
			{
				System.IConvertible ca = CLNumberValue.GetNumber((CLNumberValue) arg);
				// A constant that simplifies to a plain, non-constant number is recomputed through
				// ComputeN instead of being matched symbolically.
				if (ca != null && (!(ca is Constant)))
				{
					return ComputeN(ca, outputType);
				}
			}

			// Checked before sign stripping, so a bare pi returns 0 at once.
			if (arg.equals(new CLPi()))
			{
				return new BigInteger(0);
			}
			else if (arg is CLCall)
			{
				// factor records a leading minus sign. It becomes -1 when the argument is 0 - X or
				// -1 * X, and X is then matched in place of the whole argument.
				int factor = 1;
				CLExpression expr = arg;
				//Alternative 1: 0-X
				if (((CLCall) arg).CallObject.equals(new CLIdentifier("subtract")))
				{
					CLExpression left = (CLExpression) ((CLCall) arg).Arguments.Expressions[0];
					if (left.equals(new CLIntegerLiteral(0)))
					{
						expr = (CLExpression) ((CLCall) arg).Arguments.Expressions[1];
						factor = - 1;
					}
				}
					//Alternative 2: -1*X
				else if (((CLCall) arg).CallObject.equals(new CLIdentifier("mult")))
				{
					CLExpression left = (CLExpression) ((CLCall) arg).Arguments.Expressions[0];
					if (left.equals(new CLIntegerLiteral(- 1)))
					{
						expr = (CLExpression) ((CLCall) arg).Arguments.Expressions[1];
						factor = - 1;
					}
				}

				//The real X
				//Alternative 1: X*PI or PI*X
				if (expr.equals(new CLPi()))
				{
					// tan(-pi) is also 0, so the sign does not matter here or for the integer
					// multiples below.
					return new BigInteger(0);
				}
				else if (expr is CLCall && ((CLCall) expr).CallObject.equals(new CLIdentifier("mult")))
				{
					CLExpression left = (CLExpression) ((CLCall) expr).Arguments.Expressions[0];
					CLExpression right = (CLExpression) ((CLCall) expr).Arguments.Expressions[1];

					//normalize to Something X PI instead of PI X Something
					if (left is CLPi)
					{
						// Swapping puts pi on the right, so the coefficient test below handles
						// both pi * c and c * pi.
						left = right;
						right = new CLPi();
					}

					if (right is CLPi)
					{
						if (left is CLIntegerLiteral)
						{
							// Any integer multiple of pi has tangent 0.
							answer = new BigInteger(0);
						}
						else if (left is CLRational)
						{
							Rational rat = ((CLRational) left).Rational;

							if (rat.Denominator == new BigInteger(2))
							{
								// A denominator of 2 is answered as NaN.
								answer = System.Double.NaN;
							}
							else if (rat.Denominator == new BigInteger(4))
							{
								long n = BigInteger.ToInt64(rat.Numerator) % 4;
								// C# % keeps the dividend's sign, so negative numerators are
								// shifted into 0..3. For -5/4 pi the remainder -1 becomes 3 and
								// the answer is -1.
								if (n < 0)
								{
									n = 4 + n;
								}
								//tan(PI/4) = 1    tan(3PI/4) = -1   tan(5PI/4) = 1  tan(7PI/4) = -1
								if (n == 1)
								{
									answer = new BigInteger(factor * 1);
								}
								else if (n == 3)
								{
									answer = new BigInteger(factor * - 1);
								}
							}
							else if (rat.Denominator == new BigInteger(3))
							{
								// Thirds use the same normalization with period 3; remainders 1
								// and 2 give factor * sqrt(3) and its negation.
								long n = BigInteger.ToInt64(rat.Numerator) % 3;
								if (n < 0)
								{
									n = 3 + n;
								}
								//tan(PI/3) = SQRT(3)    tan(2PI/3) = -SQRT(3)
								if (n == 1)
								{
									answer = (new CLMult()).ComputeN(new BigInteger(factor * 1), (new CLSqrt()).ComputeN(new BigInteger(3), outputType), outputType);
								}
								else if (n == 2)
								{
									answer = (new CLMult()).ComputeN(new BigInteger(factor * - 1), (new CLSqrt()).ComputeN(new BigInteger(3), outputType), outputType);
								}
							}
							else if (rat.Denominator == new BigInteger(6))
							{
								//tan(PI/6) = (1/3)*SQRT(3)    tan(5PI/6) = -(1/3)*SQRT(3)
								long n = BigInteger.ToInt64(rat.Numerator) % 6;
								if (n < 0)
								{
									n = 6 + n;
								}
								if (n == 1)
								{
									answer = (new CLMult()).ComputeN(new Rational(new BigInteger(factor * 1), new BigInteger(3)), (new CLSqrt()).ComputeN(new BigInteger(3), outputType), outputType);
								}
								else if (n == 5)
								{
									answer = (new CLMult()).ComputeN(new Rational(new BigInteger(factor * - 1), new BigInteger(3)), (new CLSqrt()).ComputeN(new BigInteger(3), outputType), outputType);
								}
							}
						}
					}
				}
			}

			// answer stays null for unmatched coefficients, such as a denominator of 5 or a
			// non-numeric coefficient. The method then returns tan of the simplified argument
			// unevaluated.
			if (answer != null)
			{
				return answer;
			}

			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(arg)));
		}
	}
}
