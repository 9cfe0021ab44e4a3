/*
 * Wraps a symbolic Constant, which holds an expression, as a number value. Executing it yields the
 * wrapped expression, or the node itself when it is empty. Type checking and printing both
 * delegate to the wrapped expression. sign() estimates the sign by recognising a few expression
 * shapes and falls back to positive. Code generation is not supported and always throws.
 */
using System;
namespace coach.CLKernel
{
	
	[Serializable]
	public class CLConstant:CLNumberValue
	{
		private Constant mConstant;
		public CLConstant()
		{
		}
		public CLConstant(Constant constant)
		{
			mConstant = constant;
		}
		public virtual Constant getConstant()
		{
			return mConstant;
		}
		public virtual void setConstant(Constant constant)
		{
			mConstant = constant;
		}
		protected internal  override Context Execute(Context context)
		{
			if (mConstant != null)
			{
				context.Answer = mConstant.Value;
			}
			else
			{
				context.Answer = this;
			}
			return context;
		}
		public  override CLType TypeEvaluate(Context context)
		{
			if (mConstant != null)
			{
				return mConstant.Value.TypeEvaluate(context);
			}
			return null;
		}
		public override System.String GetString(LangContext lang)
		{
			if (mConstant != null)
			{
				return mConstant.Value.ToString();
			}
			return "";
		}
		public  override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
		}
		public  override bool equals(CLExpression exp)
		{
			bool b = false;
			if (exp is CLConstant)
			{
				// When both sides hold a constant, Constant.Equals decides. Otherwise the result
				// is true only when both constants are null.
				if (mConstant != null && ((CLConstant) exp).getConstant() != null)
				{
					b = mConstant.Equals(((CLConstant) exp).getConstant());
				}
				else
				{
					return (mConstant == ((CLConstant) exp).getConstant());
				}
			}
			return b;
		}
		public override System.IConvertible getValue()
		{
			return mConstant;
		}
		public override void  setValue(System.IConvertible val)
		{
			if (val is Constant)
			{
				mConstant = (Constant) val;
			}
			else
			{
				// A value that is not already a Constant is turned into a number value and wrapped
				// in a new Constant.
				mConstant = new Constant(CLNumberValue.GetCLNumberValue(val));
			}
		}
		public override int sign()
		{
			if (mConstant != null)
			{
				CLExpression expr = mConstant.Value;
				if (expr is CLNumberValue)
				{
					return ((CLNumberValue) mConstant.Value).sign();
				}
				else if (expr is CLCall)
				{
					// For mult, the sign is the product of the signs of both arguments, each
					// worked out recursively.
					if (((CLCall) expr).CallObject.equals(new CLIdentifier("mult")))
					{
						CLExpression arg1 = (CLExpression) ((CLCall) expr).Arguments.Expressions[0];
						CLExpression arg2 = (CLExpression) ((CLCall) expr).Arguments.Expressions[1];
						return (new CLConstant(new Constant(arg1)).sign() * new CLConstant(new Constant(arg2)).sign());
					}
					else if (((CLCall) expr).CallObject.equals(new CLIdentifier("subtract")))
					{
						CLExpression arg1 = (CLExpression) ((CLCall) expr).Arguments.Expressions[0];
						CLExpression arg2 = (CLExpression) ((CLCall) expr).Arguments.Expressions[1];
						// Only the negation form subtract(0, x) is recognised; for example
						// subtract(0, pi) gives -(+1) = -1.
						if (arg1.equals(new CLIntegerLiteral(0L)))
						{
							return - new CLConstant(new Constant(arg2)).sign();
						}
					}
					else if (((CLCall) expr).CallObject.equals(new CLIdentifier("sqrt")))
					{
						CLExpression arg1 = (CLExpression) ((CLCall) expr).Arguments.Expressions[0];
						if (arg1 is CLNumberValue)
						{
							// The square root of a non-complex number value is taken as
							// non-negative.
							if (!(arg1 is CLComplexNumber))
							{
								return (1);
							}
						}
					}
				}
			}
			// Any unrecognised shape, and a null constant, is treated as positive.
			return (1);
		}
	}
}
