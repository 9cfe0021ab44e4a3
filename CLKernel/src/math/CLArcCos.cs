namespace coach.CLKernel.math
{
	using System;
	using coach.CLKernel.lang;
	using coach.CLKernel.utilities;
	
	
	/// <summary> This class defines the arc-cosine function.</summary>
	[Serializable]
	public class CLArcCos:CLUnaryOperator
	{
		/// <summary> Creates a new instance of a system call.
		/// 
		/// </summary>
		public CLArcCos()
		{
		}
		
		/// <summary> Returns a string representation of this language feature
		/// </summary>
		public override string GetString(LangContext lang)
		{
			return "acos";
		}
		
		/// <summary> Computes the arc-cosine of an integer number: 1 gives 0, 0 gives pi/2 and -1
		/// gives pi. Any other integer stays symbolic.
		/// </summary>
		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (new BigInteger(1).Equals(arg1))
			{
				return new BigInteger(0);
			}
			else if (new BigInteger(0).Equals(arg1))
			{
				return PiTimes(1, 2);
			}
			else if (new BigInteger(- 1).Equals(arg1))
			{
				return new Constant(new CLPi());
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}
		
		/// <summary> Computes the arc-cosine of a floating point number.
		/// </summary>
		public override System.IConvertible Compute(double arg1)
		{
			// Math.Acos returns NaN for inputs outside [-1, 1].
			return System.Math.Acos(arg1);
		}
		
		/// <summary> Computes the arc-cosine of a rational number: 1/2 gives pi/3 and -1/2 gives
		/// 2pi/3. Any other value stays symbolic.
		/// </summary>
		public override System.IConvertible Compute(Rational arg1)
		{
			if (new Rational(new BigInteger(1), new BigInteger(2)).Equals(arg1))
			{
				return PiTimes(1, 3);
			}
			else if (new Rational(new BigInteger(- 1), new BigInteger(2)).Equals(arg1))
			{
				return PiTimes(2, 3);
			}
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLRational(arg1))));
		}
		
		/// <summary> Computes the arc-cosine of a complex number.
		/// </summary>
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			// This uses acos(z) = -i·log(z + i·sqrt(1 - z²)), with every step done in outputType.
			CLMult mult = new CLMult();
			System.IConvertible root = new CLSqrt().ComputeN(new CLSubtract().ComputeN(new BigInteger(1), mult.ComputeN(arg1, arg1, outputType), outputType), outputType);
			System.IConvertible sum = new CLAdd().ComputeN(arg1, mult.ComputeN(new ComplexI(), root, outputType), outputType);
			return mult.ComputeN(mult.ComputeN(new BigInteger(- 1), new ComplexI(), outputType), new CLLog().ComputeN(sum, outputType), outputType);
		}
		
		/// <summary> Computes the arc-cosine of a symbolic number.
		/// </summary>
		public override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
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
			
			if (value is CLCall && ((CLCall) value).Arguments.Expressions.Count == 2)
			{
				// m records a leading negation written as 0 - w or -1 * w; acos(-w) = pi - acos(w).
				int m = 1;
				CLCall w = (CLCall) value;
				CLExpression first = (CLExpression) w.Arguments.Expressions[0];
				if ((w.CallObject.ToString().Equals("subtract") && first.equals(new CLIntegerLiteral(0)))
					|| (w.CallObject.ToString().Equals("mult") && first.equals(new CLIntegerLiteral(- 1))))
				{
					CLExpression negated = (CLExpression) w.Arguments.Expressions[1];
					w = (negated is CLCall && ((CLCall) negated).Arguments.Expressions.Count == 2) ? (CLCall) negated : null;
					m = - 1;
				}
				
				// (±1/2)·sqrt(2) and sqrt(2)^(-1) have the angle pi/4, (±1/2)·sqrt(3) has pi/6.
				int q = 0;
				if (w != null)
				{
					CLExpression f = (CLExpression) w.Arguments.Expressions[0];
					CLExpression s = (CLExpression) w.Arguments.Expressions[1];
					if (w.CallObject.ToString().Equals("mult") && f is CLRational && (IsSqrtOf(s, 2) || IsSqrtOf(s, 3)))
					{
						Rational r = ((CLRational) f).Rational;
						if (r.Equals(new Rational(new BigInteger(- 1), new BigInteger(2))))
						{
							m = - m;
							q = IsSqrtOf(s, 2) ? 4 : 6;
						}
						else if (r.Equals(new Rational(new BigInteger(1), new BigInteger(2))))
						{
							q = IsSqrtOf(s, 2) ? 4 : 6;
						}
					}
					else if (w.CallObject.ToString().Equals("power") && IsSqrtOf(f, 2) && s.equals(new CLIntegerLiteral(- 1)))
					{
						q = 4;
					}
				}
				if (q != 0)
				{
					// pi - pi/q = (q-1)pi/q.
					return PiTimes(m > 0 ? 1 : q - 1, q);
				}
			}
			
			// Any form not matched above stays symbolic as acos applied to the simplified value.
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(value)));
		}
		
		/// <summary> (num/den)·pi as an exact symbolic number.
		/// </summary>
		private static System.IConvertible PiTimes(long num, long den)
		{
			return new CLMult().ComputeN(new Rational(new BigInteger(num), new BigInteger(den)), new Constant(new CLPi()), null);
		}
		
		/// <summary> True when exp is sqrt(n) for the integer n.
		/// </summary>
		private static bool IsSqrtOf(CLExpression exp, long n)
		{
			return exp is CLCall && ((CLCall) exp).CallObject.ToString().Equals("sqrt")
				&& ((CLExpression) ((CLCall) exp).Arguments.Expressions[0]).equals(new CLIntegerLiteral(n));
		}
	}
}
