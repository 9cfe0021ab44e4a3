/*
 * Models an if-then-else statement, with a condition expression, a statement for the true case and
 * an optional else part. At run time the condition is evaluated and its answer must be a
 * CLBooleanLiteral, which picks the branch to run. The same node can also print itself as source
 * text through a LangContext. For code output, MSIL targets get branch instructions written
 * straight into the IL generator. Other targets get text lines: an `if (...) {` header, the
 * indented true branch, a closing brace, then the else part's own lines.
 */
using System;
using System.Reflection.Emit;
using System.Collections;

namespace coach.CLKernel
{
	
	[Serializable]
	public class CLConditional:CLStatement
	{
		private CLExpression mCondition;
		private CLStatement mTrueStatement;
		private CLElsePart mElsePart;
		public virtual CLExpression Condition
		{
			get
			{
				return mCondition;
			}
			
			set
			{
				mCondition = value;
			}
			
		}
		public virtual CLStatement TrueStatement
		{
			get
			{
				return mTrueStatement;
			}
			
			set
			{
				mTrueStatement = value;
			}
			
		}
		public virtual CLElsePart ElsePart
		{
			get
			{
				return mElsePart;
			}
			
			set
			{
				mElsePart = value;
			}
			
		}
		public CLConditional()
		{
		}
		public CLConditional(CLExpression condition, CLStatement trueState, CLElsePart elsePart)
		{
			mCondition = condition;
			mTrueStatement = trueState;
			mElsePart = elsePart;
		}
		protected internal  override Context Execute(Context context)
		{
			// The condition leaves its value in context.Answer, which is read right after. A
			// non-boolean answer makes the cast below throw, and that is reported as an
			// InterpreterException.
			mCondition.execute(context);
			CLElement condValue = context.Answer;
			try
			{
				if (((CLBooleanLiteral) condValue).Bool)
				{
					mTrueStatement.execute(context);
				}
				else if (mElsePart != null)
				{
					mElsePart.execute(context);
				}
			}
			catch (System.InvalidCastException e)
			{
				throw new InterpreterException(e, "Condition does not evaluate to a boolean value");
			}
			return context;
		}
		/// <summary>
		/// Type checking only walks the child nodes and skips any that are null; the statement
		/// itself has no type, so it returns null.
		/// </summary>
		public  override CLType TypeEvaluate(Context context)
		{
			if (mCondition != null)
			{
				mCondition.TypeEvaluate(context);
			}
			if (mTrueStatement != null)
			{
				mTrueStatement.TypeEvaluate(context);
			}
			if (mElsePart != null)
			{
				mElsePart.TypeEvaluate(context);
			}
			return (null);
		}
		public override System.String GetString(LangContext lang)
		{
			// When there is an else part it prints its own closing, so ENDIF is added only when
			// there is none.
			System.String str = lang.Get("IF") + " " + Condition.GetString(lang) + " " + lang.Get("THEN") + "\n" + LangContext.Indent(TrueStatement.GetString(lang));
			CLElsePart elsePart = ElsePart;
			if (elsePart != null)
			{
				str += "\n" + elsePart.GetString(lang);
			}
			else
			{
				str += "\n" + lang.Get("ENDIF");
			}
			return str;
		}
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (set is MSILGenerateSet)
			{
				this.mCondition.GenerateEPL(set, file, cls, code);
				((MSILCode) code).il.Emit(OpCodes.Ldc_I4_0);
				System.Reflection.Emit.Label elseLabel = ((MSILCode) code).il.DefineLabel();
				System.Reflection.Emit.Label exitLabel = ((MSILCode) code).il.DefineLabel();
				((MSILCode) code).il.Emit(OpCodes.Beq, elseLabel);
				mTrueStatement.GenerateEPL(set, file, cls, code);
				((MSILCode) code).il.Emit(OpCodes.Br, exitLabel);
				((MSILCode) code).il.MarkLabel(elseLabel);
				if (mElsePart != null)
				{
					mElsePart.GenerateEPL(set, file, cls, code);
				}
				((MSILCode) code).il.MarkLabel(exitLabel);
				// The IL has already been written into the generator of the code passed in, so an
				// empty EPLCode is returned.
				return new EPLCode();
			}
			else
			{
				EPLCode result = new EPLCode();
				System.String ifStr = "if (";
				// For RCX targets, each direct argument of the condition that is a non-fixed call
				// gets hoisted. A global int _Name is declared, and Name(args,_Name); is emitted
				// before the if; for example f(x) adds f(x,_f);, and f() adds f(_f);.
				if (set is NXCGenerateSet && ((NXCGenerateSet) set).IsRCX && mCondition is CLCall)
				{
					ArrayList argVector = ((CLCall) mCondition).Arguments.Expressions;
					for (int i = 0; i < argVector.Count; i++)
					{
						CLExpression exp = (CLExpression) ((CLCall) mCondition).Arguments.Expressions[i];
						if (exp is CLCall && !(exp is CLFixedCall))
						{
							System.String FuncName = ((CLIdentifier) ((CLCall) exp).CallObject).Name;
							System.String FuncTemp = "_" + FuncName;
							((NXCFile) file).addDeclaration(FuncTemp, "int", "", "0");
							System.String FuncArgs = "";
							if (((CLCall) exp).Arguments != null)
							{
								FuncArgs = ((CLCall) exp).Arguments.GenerateEPL(set, file, cls, code).Code;
							}
							result.AddLine(CLCall.ResultCall(FuncName, FuncArgs));
						}
					}
					ifStr = "if (";
					// In the RCX case the condition is generated into result rather than code.
					ifStr += mCondition.GenerateEPL(set, file, cls, result).Code;
					ifStr += ") {";
				}
				else
				{
					ifStr += mCondition.GenerateEPL(set, file, cls, code).Code;
					// Java output that does not use simple types holds the condition as a boxed
					// Boolean, so it is unwrapped with booleanValue().
					if (!(set is JavaGenerateSet) || ((JavaGenerateSet) set).UseSimpleTypes)
					{
						ifStr += ") {";
					}
					else
					{
						ifStr += ".booleanValue()) {";
					}
				}
				result.AddLine(ifStr);
				// The true branch is generated into a fresh buffer so it can be indented one level
				// before it is appended.
				EPLCode trueCode = mTrueStatement.GenerateEPL(set, file, cls, new EPLCode());
				trueCode.IncGlobalIndent();
				result.AddCode(trueCode);
				result.AddLine("}");
				
				if (mElsePart != null)
				{
					// The else part is appended without extra indentation and supplies its own
					// lines.
					result.AddCode(mElsePart.GenerateEPL(set, file, cls, new EPLCode()));
				}
				return result;
			}
		}
	}
}
