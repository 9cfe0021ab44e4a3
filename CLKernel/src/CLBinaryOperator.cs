/*
 * Evaluates a two-argument operator on kernel expressions, so subclasses only have to supply the
 * arithmetic on longs, doubles and long fractions. Call needs exactly two arguments, promotes a
 * mixed float pair to floats, and passes everything else to Compute on expressions. That method
 * maps the operator element by element over aggregates and otherwise goes to Compute0. Compute0
 * turns number values into plain numbers and other expressions into Constant wrappers, then
 * ComputeN picks the typed Compute overload from the runtime types of the pair. When no numeric
 * result comes out, the operator returns an unevaluated call to itself on the original arguments,
 * so symbolic input survives evaluation.
 */
using System;

namespace coach.CLKernel
{
	
	/// <summary>
	/// Title:        CLBinaryOperator
	/// Description:  This class implements common features of binary operators
	/// </summary>
	[Serializable]
	public abstract class CLBinaryOperator : CLLibOperator
	{
		/// <summary>
		/// The BigInteger and Rational overloads below end in these abstract ones unless a subclass
		/// overrides them.
		/// </summary>
		public abstract IConvertible Compute(System.Int64 arg1, System.Int64 arg2);
		public abstract IConvertible Compute(System.Double arg1, System.Double arg2);
		/// <summary>
		/// Fraction form: returns a two-element array with the numerator at index 0 and the
		/// denominator at index 1, as read by Compute(Rational, Rational).
		/// </summary>
		public abstract System.Int64[] Compute(System.Int64 arg1Num, System.Int64 arg1Den, System.Int64 arg2Num, System.Int64 arg2Den);
		public CLBinaryOperator()
		{
		}
		// Compute the result of this operator with the appropriate output type (default to Number if not specified)
		public virtual IConvertible Compute(System.Int64 arg1, System.Int64 arg2, CLType outputType)
		{
			return Compute(arg1, arg2);
		}
		public virtual IConvertible Compute(BigInteger arg1, BigInteger arg2, CLType outputType)
		{
			return Compute(arg1, arg2);
		}
		public virtual IConvertible Compute(BigInteger arg1, BigInteger arg2)
		{
			// Narrows both values with BigInteger.ToInt64 and uses the long overload; subclasses
			// can override this to work on the full values.
			return Compute(BigInteger.ToInt64(arg1), BigInteger.ToInt64(arg2));
		}
		public virtual IConvertible Compute(System.Double arg1, System.Double arg2, CLType outputType)
		{
			return Compute(arg1, arg2);
		}
		public virtual System.Int64[] Compute(System.Int64 arg1Num, System.Int64 arg1Den, System.Int64 arg2Num, System.Int64 arg2Den, CLType outputType)
		{
			return Compute(arg1Num, arg1Den, arg2Num, arg2Den);
		}
		public virtual IConvertible Compute(Rational arg1, Rational arg2)
		{
			// Default fraction path: narrows each numerator and denominator to Int64, runs the
			// four-long Compute, and rebuilds a Rational from r[0] over r[1].
			System.Int64[] r = Compute(BigInteger.ToInt64(arg1.Numerator), BigInteger.ToInt64(arg1.Denominator), BigInteger.ToInt64(arg2.Numerator), BigInteger.ToInt64(arg2.Denominator));
			return new Rational(new BigInteger(r[0]), new BigInteger(r[1]));
		}
		public virtual IConvertible Compute(Rational arg1, Rational arg2, CLType outputType)
		{
			return Compute(arg1, arg2);
		}
		public virtual IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2, CLType outputType)
		{
			return Compute(arg1, arg2);
		}
		public virtual IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2)
		{
			return ComputeN(arg1.RealPart, arg2.RealPart, null);
		}
		public virtual IConvertible Compute(Constant arg1, Constant arg2, CLType outputType)
		{
			return Compute(arg1, arg2);
		}
		public virtual IConvertible Compute(Constant arg1, Constant arg2)
		{
			// There is no symbolic rule by default, so this wraps the unevaluated call
			// operator(left, right) in a Constant that ComputeN can pass back as an expression.
			return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1.Value, arg2.Value)));
		}
		// Compute the result of this operator with the appropriate output type (default to Number if not specified)
		public virtual IConvertible ComputeN(IConvertible arg1, IConvertible arg2, CLType outputType)
		{
			// Dispatches on runtime types; value stays null when no branch applies, and Compute0
			// then turns that into a symbolic call.
			IConvertible value = null;
			// Integer pairs are handled by this separate if. None of the later branches matches
			// two integers, so their result is kept.
			if (arg1 is BigInteger || arg1 is System.Int64)
			{
				if (arg2 is BigInteger || arg2 is System.Int64)
				{
					CLIntegerLiteral int1 = new CLIntegerLiteral();
					CLIntegerLiteral int2 = new CLIntegerLiteral();
					int1.setValue(arg1);
					int2.setValue(arg2);
					value = Compute(int1.Integer, int2.Integer, outputType);
				}
			}
			// The order of this chain sets precedence when the types differ: complex wins over
			// Constant, which wins over double, which wins over Rational. The other operand is
			// passed to that kind's setValue as well.
			if (arg1 is ComplexNumber || arg2 is ComplexNumber)
			{
				CLComplexNumber comp1 = new CLComplexNumber();
				CLComplexNumber comp2 = new CLComplexNumber();
				comp1.setValue(arg1);
				comp2.setValue(arg2);
				value = Compute(comp1.ComplexNumber, comp2.ComplexNumber, outputType);
			}
			else 
			if (arg1 is Constant || arg2 is Constant)
			{
				CLConstant const1 = new CLConstant();
				CLConstant const2 = new CLConstant();
				const1.setValue(arg1);
				const2.setValue(arg2);
				value = Compute(const1.getConstant(), const2.getConstant(), outputType);
			}
			else
			if (arg1 is System.Double || arg2 is System.Double)
			{
				CLFloatLiteral float1 = new CLFloatLiteral();
				CLFloatLiteral float2 = new CLFloatLiteral();
				float1.setValue(arg1);
				float2.setValue(arg2);
				value = Compute(float1.Float, float2.Float, outputType);
			}
				
			else if (arg1 is Rational || arg2 is Rational)
			{
				CLRational rat1 = new CLRational();
				CLRational rat2 = new CLRational();

				if (!(arg1 is Constant) && !(arg2 is Constant))
				{
					rat1.setValue(arg1);
					rat2.setValue(arg2);
					value = Compute(rat1.Rational, rat2.Rational, outputType);
					
					// An integral fraction result is reduced to its numerator, for example 4/1
					// becomes 4 and 4/-1 becomes -4.
					if (value is Rational)
					{
						if (((Rational)value).Denominator.Equals(new BigInteger(1)))
						{
							value = ((Rational)value).Numerator;
						}
						else if (((Rational)value).Denominator.Equals(new BigInteger(-1)))
						{
							value = -((Rational)value).Numerator;
						}
					}
				}
			}
			// A Constant that only wraps a number value is unwrapped, for example when a symbolic
			// rule returns one operand unchanged.
			if (value is Constant && ((Constant)value).Value is CLNumberValue)
			{
				return CLNumberValue.GetNumber((CLNumberValue)((Constant)value).Value);
			}
			return value;
		}
		// Compute the result of this operator with the appropriate input types and output type (default to Number if not specified)
		public virtual CLExpression Compute0(CLExpression arg1, CLExpression arg2, CLType outputType)
		{
			// Any InvalidCastException raised below, including the Constant cast of a non-number
			// result, falls back to the symbolic call.
			try
			{
				IConvertible value1 = null;
				if (arg1 is CLNumberValue)
				{
					value1 = CLNumberValue.GetNumber((CLNumberValue)arg1);
				}
				else if (arg1 is CLNull)
				{
					// A null operand on either side makes the whole result null, before anything
					// is computed.
					return new CLNull();
				}
				else
				{
					// Non-numeric operands are wrapped as Constant so ComputeN can route them to
					// the Constant overloads.
					value1 = new Constant(arg1);
				}
				IConvertible value2 = null;
				if (arg2 is CLNumberValue)
				{
					value2 = CLNumberValue.GetNumber((CLNumberValue)arg2);
				}
				else if (arg2 is CLNull)
				{
					return new CLNull();
				}
				else
				{
					value2 = new Constant(arg2);
				}
				CLExpression result = null;
				if (value1 != null && value2 != null)
				{
					IConvertible value = ComputeN(value1, value2, outputType);
					if (value != null)
					{
						// GetCLNumberValue gives null for a non-numeric result. That result must
						// then be a Constant, and its wrapped expression is returned.
						result = CLNumberValue.GetCLNumberValue(value);
						if (result == null) result = ((Constant)value).Value;
					}
				}
				if (result != null)
				{
					return result;
				}
				// Reached when ComputeN finds no branch for the pair; returns operator(arg1, arg2)
				// unevaluated.
				return new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1, arg2));
			}
			catch (System.InvalidCastException)
			{
				return new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1, arg2));
			}
		}

		// Compute the result of this operator with the appropriate input types and output type (default to Number if not specified)
		public virtual CLExpression Compute(CLExpression arg1, CLExpression arg2, CLType outputType)
		{
			CLExpression result = null;
			// Scalars go straight to Compute0. If either side is an aggregate, the operator is
			// mapped over its elements by recursing through this method, so nested aggregates are
			// handled too.
			if (!(arg1 is CLAggregate || arg2 is CLAggregate))
			{
				result = Compute0(arg1, arg2, outputType);
			}
			else
			{
				System.Collections.ArrayList exprs = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
				// Only add and subtract align two aggregates of unequal length. Example: [1,2,3]
				// add [4] gives [5,2,3], with the tail of the longer left copied unchanged; [1]
				// subtract [4,5] gives [-3, 0-5].
				if (arg1 is CLAggregate && arg2 is CLAggregate && (ToString().Equals("add") || ToString().Equals("subtract")))
				{
					System.Collections.ArrayList exprs1 = ((CLAggregate)arg1).Sequence.Expressions;
					System.Collections.ArrayList exprs2 = ((CLAggregate)arg2).Sequence.Expressions;
					if (exprs1.Count >= exprs2.Count)
					{
						for (int i = 0; i < exprs2.Count; i++)
						{
							exprs.Add(Compute((CLExpression)exprs1[i], (CLExpression)exprs2[i], outputType));
						}
						for (int i = exprs2.Count; i < exprs1.Count; i++)
						{
							exprs.Add((CLExpression)exprs1[i]);
						}
					}
					else
					{
						for (int i = 0; i < exprs1.Count; i++)
						{
							exprs.Add(Compute((CLExpression)exprs1[i], (CLExpression)exprs2[i], outputType));
						}
						for (int i = exprs1.Count; i < exprs2.Count; i++)
						{
							// Each missing left element is taken as zero, so subtract yields the
							// negation of the right element.
							CLRational c = new CLRational();
							c.setValue(0);
							exprs.Add(Compute(c, (CLExpression)exprs2[i], outputType));
						} 
					}
				}
				else if (arg1 is CLAggregate)
				{
					{
						// The first index of each operand's type decides the pairing; a first
						// operand without index information defaults to an index built from
						// literal 1.
						CLIndex index1 = new CLIndex(new CLIntegerLiteral(1));
						if (arg1.Type != null && arg1.Type.Indices != null && arg1.Type.Indices.Indices.Count > 0) 
							index1 = (CLIndex) arg1.Type.Indices.Indices[0];
						CLIndex index2 = null;
						if (arg2 is CLAggregate && arg2.Type != null && arg2.Type.Indices != null && arg2.Type.Indices.Indices.Count > 0) 
							index2 = (CLIndex) arg2.Type.Indices.Indices[0];
						// Matching first indices combine element by element up to the shorter
						// length. Otherwise arg2 is applied whole to each element of arg1, so an
						// aggregate arg2 with a different index nests inside each result element.
						if (index2 != null && index1.Compare(index2))
						{
							System.Collections.ArrayList exprs1 = ((CLAggregate)arg1).Sequence.Expressions;
							System.Collections.ArrayList exprs2 = ((CLAggregate)arg2).Sequence.Expressions;
							for (int i = 0; i < System.Math.Min(exprs1.Count, exprs2.Count); i++)
							{
								exprs.Add(Compute((CLExpression)exprs1[i], (CLExpression)exprs2[i], outputType));
							}
						}
						else
						{
							System.Collections.ArrayList exprs1 = ((CLAggregate)arg1).Sequence.Expressions;
							for (int i = 0; i < exprs1.Count; i++)
							{
								exprs.Add(Compute((CLExpression)exprs1[i], arg2, outputType));
							}
						}
					}
				}
				else
				{
					// Only arg2 is an aggregate here, so arg1 is combined with each of its
					// elements.
					System.Collections.ArrayList exprs2 = ((CLAggregate)arg2).Sequence.Expressions;
					for (int i = 0; i < exprs2.Count; i++)
					{
						exprs.Add(Compute(arg1, (CLExpression)exprs2[i], outputType));
					}
				}

				result = new CLAggregate(new CLExpressionSeq(exprs));
				// The result gets a type only when both operands are typed. Its indices come from
				// unifying the two types and are cloned, and its base is the requested output type
				// or Number.
				if (arg1.Type != null && arg2.Type != null)
				{
					CLType type = null;
					CLIndexSeq indices = (CLIndexSeq) arg1.Type.Unify(arg2.Type).Indices.Clone();
					if (outputType != null)
					{
						type = new CLType(outputType.GetTypeBase(), indices);
					}
					else type = new CLType("Number", indices);
					result.Type = type;
				}
			}
			return result;
		}

		// This is your working evaluation function
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			return Call(context, name, argumentValues, argContext, null);
		}
		// This is your working evaluation function - with an output type
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext, CLType outputType)
		{
			
			// Exactly two arguments are required; any other count throws KernelException.
			System.Collections.IEnumerator argEnum = argumentValues.Expressions.GetEnumerator();
			CLExpression result = null;
			if (argEnum.MoveNext() && argumentValues.Expressions.Count == 2)
			{
				CLExpression argument1 = (CLExpression) argEnum.Current;
				argEnum.MoveNext();
				CLExpression argument2 = (CLExpression) argEnum.Current;
				try
				{
					// A float paired with a non-float promotes the other side by evaluating a
					// Float cast. If the cast throws KernelException, the argument is left as it
					// was and the general path handles it.
					if (argument1 is CLFloatLiteral && !(argument2 is CLFloatLiteral))
					{
						argument2 = (CLExpression)new CLCast(argument2, new CLType("Float")).Evaluate(context);
					}
					else if (argument2 is CLFloatLiteral && !(argument1 is CLFloatLiteral))
					{
						argument1 = (CLExpression)new CLCast(argument1, new CLType("Float")).Evaluate(context);
					}
				}
				catch (KernelException)
				{
				}
				if (argument1 is CLFloatLiteral && argument2 is CLFloatLiteral)
				{
					// Two floats use the double overload directly, which skips aggregate mapping
					// and the output type.
					result = new CLFloatLiteral(System.Convert.ToDouble(Compute(((CLFloatLiteral)argument1).Float, ((CLFloatLiteral)argument2).Float)));
				}
				else
				{				
					result = Compute(argument1, argument2, outputType);
				}
				if (result == null)
				{
					result = new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(argument1, argument2));
				}
			}
			else
			{
				throw new KernelException("Expecting two parameters for binary operator!");
			}
			
			// The result is delivered through context.Answer; the returned Context is a new empty
			// one.
			context.Answer = result;
			return new Context("");
		}
		// This is your working code output function
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// Binary operators have no EPL translation, so this always throws, naming the operator
			// by its English string.
			throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
		}
	}
}
