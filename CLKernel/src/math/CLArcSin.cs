namespace coach.CLKernel.math
{
	using System;
	using coach.CLKernel.lang;
	using coach.CLKernel.utilities;
	
	
	/// <summary> This class defines the arc-sine function.</summary>
	[Serializable]
	public class CLArcSin:CLUnaryOperator
	{
		/// <summary> Creates a new instance of a system call.
		/// 
		/// </summary>
		public CLArcSin()
		{
		}
		
		/// <summary> Returns a string representation of this language feature
		/// </summary>
		public override string GetString(LangContext lang)
		{
			return "asin";
		}
		
		/// <summary> Computes the arc-sine of an integer number.
		/// 
		/// </summary>
		/// <param name="arg1">value to compute.
		/// </param>
		/// <returns> computed value.
		/// </returns>
		public override System.IConvertible Compute(BigInteger arg1, CLType outputType)
		{
			/* humm, specialziation */
			if (new BigInteger(0).Equals(arg1))
			{
				return new BigInteger(0);
			}
			else if (new BigInteger(1).Equals(arg1))
			{
				CLMult mult = new CLMult();
				return mult.ComputeN(new Rational(new BigInteger(1), new BigInteger(2)), new Constant(new CLPi()), outputType);
			}
			else if (new BigInteger(- 1).Equals(arg1))
			{
				CLMult mult = new CLMult();
				return mult.ComputeN(new Rational(new BigInteger(- 1), new BigInteger(2)), new Constant(new CLPi()), outputType);
			}
			
			/* default */
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}
		
		/// <summary> Computes the arc-sine of a floating point number.
		/// 
		/// </summary>
		/// <param name="arg1">value to compute.
		/// </param>
		/// <returns> computed value.
		/// </returns>
		public override System.IConvertible Compute(double arg1)
		{
			// Math.Asin returns NaN for inputs outside [-1, 1].
			return System.Math.Asin(arg1);
		}
		
		/// <summary> Computes the arc-sine of a rational number.
		/// 
		/// </summary>
		/// <param name="arg1">value to compute.
		/// </param>
		/// <returns> computed value.
		/// </returns>
		public override System.IConvertible Compute(Rational arg1, CLType outputType)
		{
			// Float output is numeric. Integer output truncates the double toward zero, so
			// asin(1/2) ≈ 0.5236 gives 0. Other output types, or none, reach the exact cases
			// 1/2 → π/6 and -1/2 → -π/6; every other value stays symbolic.
			if (outputType != null && outputType.Name.Equals("Float"))
			{
				return System.Math.Asin(arg1.doubleValue());
			}
			else if (outputType != null && outputType.Name.Equals("Integer"))
			{
				return new BigInteger((long) System.Math.Asin(arg1.doubleValue()));
			}
			/* humm, specialziation */
			else if (new Rational(new BigInteger(1), new BigInteger(2)).Equals(arg1))
			{
				CLMult mult = new CLMult();
				return mult.ComputeN(new Rational(new BigInteger(1), new BigInteger(6)), new Constant(new CLPi()), outputType);
			}
			else if (new Rational(new BigInteger(- 1), new BigInteger(2)).Equals(arg1))
			{
				CLMult mult = new CLMult();
				return mult.ComputeN(new Rational(new BigInteger(- 1), new BigInteger(6)), new Constant(new CLPi()), outputType);
			}
			
			/* default */
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLRational(arg1))));
		}
		
		/// <summary> Computes the arc-sine of a complex number.
		/// 
		/// </summary>
		/// <param name="arg1">value to compute.
		/// </param>
		/// <returns> computed value.
		/// </returns>
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			// This uses asin(z) = -i·log(i·z + sqrt(1 - z²)), with every step done in outputType.
			CLMult mult = new CLMult();
			CLSubtract subtract = new CLSubtract();
			CLAdd add = new CLAdd();
			
			System.IConvertible iz = mult.ComputeN(new ComplexI(), arg1, outputType);
			System.IConvertible oneMinusSquare = subtract.ComputeN(new BigInteger(1), mult.ComputeN(arg1, arg1, outputType), outputType);
			
			CLSqrt sqrt = new CLSqrt();
			System.IConvertible root = sqrt.ComputeN(oneMinusSquare, outputType);
			
			System.IConvertible sum = add.ComputeN(iz, root, outputType);
			
			return mult.ComputeN(mult.ComputeN(new BigInteger(- 1), new ComplexI(), outputType), new CLLog().ComputeN(sum, outputType), outputType);
		}
		
		/// <summary> Computes the arc-sine of a symbolic number.
		/// 
		/// </summary>
		/// <param name="arg1">value to compute.
		/// </param>
		/// <returns> computed value.
		/// </returns>
		public override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			System.IConvertible result = null;
			
			// The value is simplified first. A plain non-symbolic number is handed to the matching
			// numeric overload.
			CLExpression value = CLSimplify.Simplify(arg1.Value);
			if (value is CLNumberValue)
			{
				System.IConvertible num = CLNumberValue.GetNumber((CLNumberValue) value);
				if (num != null && !(num is Constant))
				{
					return ComputeN(num, outputType);
				}
			}
			
			
			// Symbolic ±1/2 give ±π/6, the same as the Rational overload.
			if (value is CLRational)
			{
				if (((CLRational) value).Rational.Equals(new Rational(new BigInteger(1), new BigInteger(2))))
				{
					CLMult mult = new CLMult();
					result = mult.ComputeN(new Rational(new BigInteger(1), new BigInteger(6)), new Constant(new CLPi()), outputType);
				}
				else if (((CLRational) value).Rational.Equals(new Rational(new BigInteger(- 1), new BigInteger(2))))
				{
					CLMult mult = new CLMult();
					result = mult.ComputeN(new Rational(new BigInteger(- 1), new BigInteger(6)), new Constant(new CLPi()), outputType);
				}
			}
			else if (value is CLCall)
			{
				/* (-1)*i*log(i*x + (1 - x^2)^(1/2)) */
				int m = 1;
				// m records a leading negation written as 0 - w or -1 * w when w is itself a call.
				// The matching below then runs on w.
				CLCall callExpr = (CLCall) value;
				if (((CLCall) value).CallObject.equals(new CLIdentifier("subtract")))
				{
					/* x can be written as Line (0 - w) in the kernel */
					CLExpression first = (CLExpression) ((CLCall) value).Arguments.Expressions[0];
					if (first.equals(new CLIntegerLiteral(0)) && ((CLCall) value).Arguments.Expressions[1] is CLCall)
					{
						callExpr = (CLCall) ((CLCall) value).Arguments.Expressions[1];
						m = - 1;
					}
				}
				else if (((CLCall) value).CallObject.equals(new CLIdentifier("mult")))
				{
					/* x can be written as -w in the kernel */
					CLExpression first = (CLExpression) ((CLCall) value).Arguments.Expressions[0];
					if (first.equals(new CLIntegerLiteral(- 1)) && ((CLCall) value).Arguments.Expressions[1] is CLCall)
					{
						callExpr = (CLCall) ((CLCall) value).Arguments.Expressions[1];
						m = - 1;
					}
				}
				
				// (±1/2)·sqrt(2) gives ±m·π/4 and (±1/2)·sqrt(3) gives ±m·π/3. For example, 0 -
				// (1/2)*sqrt(3) gives -π/3.
				if (callExpr.CallObject.equals(new CLIdentifier("mult")))
				{
					CLExpression f = (CLExpression) callExpr.Arguments.Expressions[0];
					CLExpression s = (CLExpression) callExpr.Arguments.Expressions[1];
					
					if (s is CLCall)
					{
						if (((CLCall) s).CallObject.ToString().Equals("sqrt"))
						{
							CLExpression sc = (CLExpression) ((CLCall) s).Arguments.Expressions[0];
							if (sc is CLIntegerLiteral)
							{
								if (((CLIntegerLiteral) sc).Integer.Equals(new BigInteger(2)))
								{
									if (f is CLRational)
									{
										if (((CLRational) f).Rational.Equals(new Rational(new BigInteger(1), new BigInteger(2))))
										{
											CLMult mult = new CLMult();
											result = mult.ComputeN(new Rational(new BigInteger(m), new BigInteger(4)), new Constant(new CLPi()), outputType);
										}
										else if (((CLRational) f).Rational.Equals(new Rational(new BigInteger(- 1), new BigInteger(2))))
										{
											CLMult mult = new CLMult();
											result = mult.ComputeN(new Rational(new BigInteger(- m), new BigInteger(4)), new Constant(new CLPi()), outputType);
										}
									}
								}
								else if (((CLIntegerLiteral) sc).Integer.Equals(new BigInteger(3)))
								{
									if (f is CLRational)
									{
										if (((CLRational) f).Rational.Equals(new Rational(new BigInteger(1), new BigInteger(2))))
										{
											CLMult mult = new CLMult();
											result = mult.ComputeN(new Rational(new BigInteger(m), new BigInteger(3)), new Constant(new CLPi()), outputType);
										}
										else if (((CLRational) f).Rational.Equals(new Rational(new BigInteger(- 1), new BigInteger(2))))
										{
											CLMult mult = new CLMult();
											result = mult.ComputeN(new Rational(new BigInteger(- m), new BigInteger(3)), new Constant(new CLPi()), outputType);
										}
									}
								}
							}
						}
					}
				}
				else if (callExpr.CallObject.equals(new CLIdentifier("power")))
				{
					/* Maple V R5 treats power(sqrt(3), -1) as a special case and
					* evaluates the call as (1/2)*pi which is wrong because it is
					* (1/3)*pi so this is to prevent it from doing this and replacing it
					* by a call to compute().
					*/
					CLExpression first = (CLExpression) callExpr.Arguments.Expressions[0];
					CLExpression second = (CLExpression) callExpr.Arguments.Expressions[1];
					if (first is CLCall)
					{
						if (((CLCall) first).CallObject.ToString().Equals("sqrt"))
						{
							CLExpression sc = (CLExpression) ((CLCall) first).Arguments.Expressions[0];
							if (sc is CLIntegerLiteral)
							{
								// sqrt(2)^(-1) equals √2/2, so its arc-sine is m·π/4.
								if (((CLIntegerLiteral) sc).Integer.Equals(new BigInteger(2)) && second is CLIntegerLiteral && ((CLIntegerLiteral) second).Integer.Equals(new BigInteger(- 1)))
								{
									CLMult mult = new CLMult();
									result = mult.ComputeN(new Rational(new BigInteger(m), new BigInteger(4)), new Constant(new CLPi()), outputType);
								}
							}
						}
					}
				}
			}
			
			// Any form not matched above stays symbolic as asin applied to the simplified value.
			if (result != null)
			{
				return result;
			}
			
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(value)));
		}
	}
}
