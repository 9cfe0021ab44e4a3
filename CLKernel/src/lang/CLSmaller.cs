/*
 * Implements the less-than comparison for numbers, storing a boolean literal as the answer on the
 * passed context and returning a new Context. Two numeric arguments are compared according to the
 * first matching kind, checked in this order: big integers, symbolic constants, doubles, then
 * rationals. Operands without a number, or that fail a cast, leave the call smaller(...)
 * unevaluated for later simplification.
 */
using System;
using coach.CLKernel;

namespace coach.CLKernel.lang
{
	[Serializable]
	public class CLSmaller : CLLibOperator
	{
		public CLSmaller()
		{
		}

		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			return "smaller";
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLLibOperator.
		//--------------------------------------------------
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				// do the actual operation:
				System.Collections.IEnumerator argsEnum = argumentValues.Expressions.GetEnumerator();
				CLExpression answer = new CLBooleanLiteral(false);
				// Any argument count other than two leaves the answer at false rather than an
				// unevaluated call.
				if (argsEnum.MoveNext() && argumentValues.Expressions.Count == 2)
				{
					CLNumberValue elem1 = (CLNumberValue) argsEnum.Current;
					argsEnum.MoveNext();
					CLNumberValue elem2 = (CLNumberValue) argsEnum.Current;

					System.IConvertible arg1 = CLNumberValue.GetNumber(elem1);
					System.IConvertible arg2 = CLNumberValue.GetNumber(elem2);
					if (arg1 != null && arg2 != null)
					{
						bool value = false;

						if (arg1 is ComplexNumber || arg2 is ComplexNumber)
						{
							// Complex operands are rejected before any branch, even when the other
							// side is real.
							throw new InterpreterException("Operation " + this.ToString() + " not allowed on complex numbers");
						}

						if (arg1 is BigInteger && arg2 is BigInteger)
						{
							value = (BigInteger) arg1 < (BigInteger) arg2;
						}
						else if (arg1 is Constant || arg2 is Constant)
						{
							if (arg1 is Constant)
							{
								value = ((Constant) arg1).compareTo(arg2) < 0;
							}
							else
							{
								// Only the second operand is a constant here, so the comparison is
								// reversed: arg2 comparing greater than arg1 means arg1 < arg2.
								value = ((Constant) arg2).compareTo(arg1) > 0;
							}
						}
						else if (arg1 is double || arg2 is double)
						{
							double darg1 = 0.0;
							double darg2 = 0.0;

							// Doubles are re-read from the literals rather than taken from arg1
							// and arg2, so a BigInteger beside a double is converted through
							// getValue.
							if (elem1 is CLFloatLiteral)
							{
								darg1 = ((CLFloatLiteral) elem1).Float;
							}
							else
							{
								darg1 = System.Convert.ToDouble(elem1.getValue());
							}
							if (elem2 is CLFloatLiteral)
							{
								darg2 = ((CLFloatLiteral) elem2).Float;
							}
							else
							{
								darg2 = System.Convert.ToDouble(elem2.getValue());
							}

							value = darg1 < darg2;
						}
						else if (arg1 is Rational || arg2 is Rational)
						{
							Rational rat1 = null;
							Rational rat2 = null;

							if (elem1 is CLRational)
							{
								rat1 = ((CLRational) elem1).Rational;
							}
							else if (elem1 is CLIntegerLiteral)
							{
								// An integer literal n is lifted to n/1 so it can be compared with
								// a rational; 1/2 against 1 compares 1/2 with 1/1 and answers
								// true. If either side is neither kind, value stays false.
								rat1 = new Rational(((CLIntegerLiteral) elem1).Integer, new BigInteger(1));
							}
							if (elem2 is CLRational)
							{
								rat2 = ((CLRational) elem2).Rational;
							}
							else if (elem2 is CLIntegerLiteral)
							{
								rat2 = new Rational(((CLIntegerLiteral) elem2).Integer, new BigInteger(1));
							}
							if (rat1 != null && rat2 != null)
							{
								value = rat1.compareTo(rat2) < 0;
							}
						}

						answer = new CLBooleanLiteral(value);
					}
					else
					{
						// GetNumber gave no number for an operand, so the comparison is returned
						// unevaluated.
						answer = new CLCall(new CLIdentifier(this.ToString()), argumentValues);
					}
				}

				context.Answer = answer;
			}
			catch (System.InvalidCastException)
			{
				//if non-reals are given, just return the call for simplification
				context.Answer = new CLCall(new CLIdentifier(this.ToString()), argumentValues);
			}
			return new Context("");
		}
	}
}
