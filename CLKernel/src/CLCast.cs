/*
 * Converts an expression to a given type when executed, and describes that type during type
 * checking. Execute evaluates the cast type, runs a copy of the expression with that type, and
 * asks the result to convert itself. If the converted value still does not report the target type,
 * the answer is another CLCast holding the partly converted value. GenerateEPL writes the cast in
 * parenthesised form.
 */
using System;

namespace coach.CLKernel
{
	[System.Serializable()]
	public class CLCast : CLExpression
	{
		virtual public CLExpression Expression
		{
			get
			{
				return mExpression;
			}
			
			set
			{
				mExpression = value;
			}
			
		}
		virtual public CLType CastType
		{
			get
			{
				return mCastType;
			}
			
			set
			{
				mCastType = value;
			}
			
		}
		private CLExpression mExpression;
		private CLType mCastType;
		
		/// <summary> Create an empty cast expression.
		/// </summary>
		public CLCast()
		{}
		
		/// <summary> Create a cast expression with an expressionto cast and the type to be cast to
		/// </summary>
		public CLCast(CLExpression exp, CLType aCastType)
		{
			this.mExpression = exp;
			this.mCastType = aCastType;
		}
		
		protected internal override Context Execute(Context context)
		{
			try
			{
				CLType castType = (CLType) (mCastType.execute(context)).Answer;
				// A clone is changed so that setting Type leaves this node's own expression as it
				// was for later executions.
				CLExpression expression = (CLExpression) mExpression.Clone();
				expression.Type = castType;
				CLExpression resultantExpression = (CLExpression) (expression.execute(context)).Answer;
				CLExpression castResult = resultantExpression.Cast(castType, context);
				// When the converted value's type differs from the target, the cast stays open by
				// wrapping the value in a new CLCast.
				if (castType.equals(castResult.TypeEvaluate(context)))
				{
					context.Answer = castResult;
				}
				else
				{
					context.Answer = new CLCast(castResult, castType);
				}
			}
			catch (System.InvalidCastException e)
			{
				// A cast type that does not evaluate to a CLType ends here as an interpreter
				// error.
				throw new InterpreterException(e, "Cast to non-type object");
			}
			return context;
		}
		
		public override CLType TypeEvaluate(Context context)
		{
			try
			{
				// The type of a cast expression is the evaluated target type, whatever the inner
				// expression's type is.
				return ((CLType) mCastType.Evaluate(context));
			}
			catch (KernelException e)
			{
				throw new TypeCheckingException(e, "Error during evaluation of cast type");
			}
		}
		
		public override System.String GetString(LangContext lang)
		{
			return mExpression.GetString(lang) + lang.Get("CAST_OP") + mCastType.GetString(lang);
		}

		public		override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			String expression = mExpression.GenerateEPL(set, file, cls, code).Code;
			String type = mCastType.GenerateEPL(set, file, cls, code).Code;
			// For a type int and an expression x + 1, this gives (int)(x + 1).
			return new EPLCode("(" + type + ")(" + expression + ")");
		}

		public override bool equals(CLExpression exp)
		{
			// Equal only when the other node is also a cast with an equal target type; the inner
			// expressions must then be equal, or both must be null.
			bool isEqual = exp is CLCast && mCastType.equals(((CLCast) exp).CastType);
			if (isEqual && mExpression !=null)
				isEqual = mExpression.equals(((CLCast) exp).Expression);
			else if (isEqual)
				isEqual = (((CLCast) exp).Expression == null);
			return isEqual;
		}

		public override System.Collections.ArrayList dependencies()
		{
			return mExpression.dependencies();
		}
	
	}
}
