using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Class CLElsePart extends CLStatement to represent sets of statements in structured statements.
	/// </summary>
	[Serializable]
	public class CLElsePart : CLStatement
	{
		/// <summary>conditional part of the if statement.</summary>
		private CLExpression mCondition;

		/// <summary>statements associated with the conditional expression.</summary>
		private CLStatement mStatement;

		/// <summary>next else part when no 'endif' is included.</summary>
		private CLElsePart mNextElsePart;

		/// <summary>Accessor method for mCondition.</summary>
		public virtual CLExpression Condition
		{
			get {return mCondition;}
			set {mCondition =  value;}
		}

		/// <summary>Accessor method for mStatement.</summary>
		public virtual CLStatement Statement
		{
			get {return mStatement;}
			set {mStatement =  value;}
		}

		/// <summary>Accessor method for mNextElsePart.</summary>
		public virtual CLElsePart NextElsePart
		{
			get {return mNextElsePart;}
			set {mNextElsePart =  value;}
		}

		/// <summary>Constructor</summary>
		public CLElsePart(){}

		/// <summary>Constructor</summary>
		public CLElsePart(CLStatement stmt)
		{
			// A part with no condition is a plain else and ends the chain.
			mCondition = null;
			mStatement = stmt;
			mNextElsePart = null;
		}

		/// <summary>Constructor</summary>
		public CLElsePart(CLExpression condition, CLStatement stmt, CLElsePart next)
		{
			mCondition = condition;
			mStatement = stmt;
			mNextElsePart = next;
		}

		/// <summary>
		/// Sets the execution context with the current expression as input.
		/// </summary>
		/// <param name="context">The Context input.</param>
		/// <returns>The modified Context.</returns>
		protected internal override Context Execute(Context context)
		{
			// Without a condition the statement runs unconditionally; a part with neither does
			// nothing.
			if ( mCondition != null )
			{
					mCondition.execute(context);
					CLElement result = context.Answer;
					try 
					{
						// Only the first true condition in the chain runs its statement. Later
						// parts are reached only through NextElsePart when the condition is false.
						if (((CLBooleanLiteral)result).Bool) 
						{
							mStatement.execute(context);
						} 
						else if ( mNextElsePart != null )
						{
							mNextElsePart.execute(context);
						}
					} 
					catch (InvalidCastException e) 
					{
						// A non-boolean condition answer surfaces as an InterpreterException.
						throw new InterpreterException(e, "Condition does not evaluate to a boolean value (else part)");
					}
			}
			else if ( mStatement != null )
			{
				mStatement.execute(context);
			}
			return context;
		}

		/// <summary>
		///      Type safety checks
		/// </summary>
		public override CLType TypeEvaluate (Context context) 
		{

			if (mCondition != null)
				mCondition.TypeEvaluate(context);
			if (mStatement != null)
				mStatement.TypeEvaluate(context);
			if (mNextElsePart != null)
				mNextElsePart.TypeEvaluate(context);   

			return null;
		}

		/// <summary>
		/// Computes the string representation of an else part.
		/// </summary>
		/// <returns> The string representation of an else part.</returns>
		public override String GetString (LangContext lang) 
		{
			String elseString;
			if ( mCondition != null )
			{
				// Only the last part in a chain writes ENDIF; earlier parts leave it to their
				// successor.
				elseString = lang.Get("ELSIF") + " " + Condition.GetString(lang) + " " 
					+ lang.Get("THEN") + "\n" + LangContext.Indent(Statement.GetString(lang));
				if ( mNextElsePart != null )
				{
					elseString += "\n" + mNextElsePart.GetString(lang);
				}
				else 
				{
					elseString += "\n" + lang.Get("ENDIF");
				}
			}
			else if ( mStatement != null )
			{
				elseString = lang.Get("ELSE") + "\n" + LangContext.Indent(mStatement.GetString(lang)) 
					+ "\n" + lang.Get("ENDIF");
			}
			else 
			{
				elseString = "\n" + lang.Get("ENDIF");
			}
			return elseString;
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (set is MSILGenerateSet)
			{
				if ( mCondition != null )
				{
					mCondition.GenerateEPL(set, file, cls, code);
					((MSILCode)code).il.Emit(System.Reflection.Emit.OpCodes.Ldc_I4_0);
					System.Reflection.Emit.Label elseLabel = ((MSILCode)code).il.DefineLabel();
					System.Reflection.Emit.Label exitLabel = ((MSILCode)code).il.DefineLabel();
					((MSILCode)code).il.Emit(System.Reflection.Emit.OpCodes.Beq, elseLabel);
					mStatement.GenerateEPL(set, file, cls, code);
					((MSILCode)code).il.Emit(System.Reflection.Emit.OpCodes.Br, exitLabel);
					((MSILCode)code).il.MarkLabel(elseLabel);
					// elseLabel is marked after the Br to exitLabel, so a taken branch skips the whole
					// remaining chain.
					if (mNextElsePart != null)
						mNextElsePart.GenerateEPL(set, file, cls, code);
					((MSILCode)code).il.MarkLabel(exitLabel);
				}
				else
				{
					// A plain else emits its statement inline with no labels, so mStatement must
					// be set.
					mStatement.GenerateEPL(set, file, cls, code);
				}
				// IL goes straight into the generator of code, so the returned code is empty.
				return new EPLCode();
			}

			EPLCode result = new EPLCode();
			if ( mCondition != null )
			{
                String conditionstr = "else if ("; 
				conditionstr += mCondition.GenerateEPL(set, file, cls, code).Code;
				// Boxed Boolean conditions in Java need booleanValue(). Simple types and other
				// target languages use the condition directly.
				if (!(set is JavaGenerateSet) || ((JavaGenerateSet)set).UseSimpleTypes)
				{
					conditionstr += ") {";
				}
				else
				{
					conditionstr += ".booleanValue()) {";
				}
				result.AddLine(conditionstr);
				// The branch is generated into a fresh buffer so it can be indented one level
				// before being appended.
				EPLCode thencode = mStatement.GenerateEPL(set, file, cls, new EPLCode());
				thencode.IncGlobalIndent();
				result.AddCode(thencode);
				result.AddLine("}");
				if ( mNextElsePart != null )
				{
					result.AddCode(mNextElsePart.GenerateEPL(set, file, cls, new EPLCode()));
				}
			}
			else 
			{
				result.AddLine("else {");
				EPLCode thencode = mStatement.GenerateEPL(set, file, cls, new EPLCode());
				thencode.IncGlobalIndent();
				result.AddCode(thencode);
				result.AddLine("}");
			}
			// The result is both appended to code and returned. A caller that also appends the
			// return value would emit it twice.
			code.AddCode(result);
			return result;
		}
	}
}
