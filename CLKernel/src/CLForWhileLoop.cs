using System;
namespace coach.CLKernel
{
	/// <summary>
	/// For/While loop
	/// 
	/// <forWhileLoop> ::= for <identifier> in <expression> while <expression> do <statement> endDo 
	/// </summary>
	
	[System.Serializable()]
	public class CLForWhileLoop : CLLoop
	{
		virtual public CLIdentifier LoopIdentifier
		{
			get
			{
				return mLoopIdentifier;
			}
			
			set
			{
				mLoopIdentifier = value;
			}
			
		}
		virtual public CLExpression LoopDomain
		{
			get
			{
				return mLoopDomain;
			}
			
			set
			{
				mLoopDomain = value;
			}
			
		}
		virtual public CLExpression Condition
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
		private CLIdentifier mLoopIdentifier;
		private CLExpression mLoopDomain, mCondition;
		
		/// <summary> Create an empty for/while loop statement
		/// </summary>
		public CLForWhileLoop():base()
		{}
		
		/// <summary> Create an for/while loop
		/// </summary>
		public CLForWhileLoop(System.String loopIdent, CLExpression loopDomain, CLExpression condition, CLStatement body):base()
		{
			this.mLoopIdentifier = new CLIdentifier(loopIdent);
			this.mLoopDomain = loopDomain;
			this.mCondition = condition;
			this.mBody = body;
		}
		
		/// <summary>
		/// The domain must evaluate to a CLAggregate. Null and CLNull elements are skipped. Each
		/// remaining element is bound to the loop identifier before the condition is evaluated, so
		/// the condition can test the current element. The first false condition ends the whole
		/// loop.
		/// </summary>
		protected internal override Context Execute(Context context)
		{
			try
			{
				CLExpressionSeq domainExpSeq = ((CLAggregate) mLoopDomain.Evaluate(context)).Sequence;
				if (domainExpSeq != null && domainExpSeq.Expressions != null)
				{
					System.Collections.IEnumerator it = domainExpSeq.Expressions.GetEnumerator();
					while (it.MoveNext())
					{
						CLExpression iteratorExpression = (CLExpression) it.Current;
						if (iteratorExpression != null && !new CLNull().equals(iteratorExpression))
						{
							new CLConstruction(this.mLoopIdentifier.Name, iteratorExpression).execute(context);
							this.mCondition.execute(context);
							CLElement condition = context.Answer;
							// The condition must yield a CLBooleanLiteral.
							if (((CLBooleanLiteral) condition).Bool)
							{
								if (mBody != null)
								{
									mBody.execute(context);
								}
							}
							else
							{
								return context;
							}
						}
					}
				}
			}
			catch (System.InvalidCastException e)
			{
				//cannot be cast - not aggregate - could also be a condition that is not a boolean
				throw new InterpreterException(e, "Loop domain does not evaluate to an aggregate or condition not to a boolean value");
			}
			return context;
		}
		
		public override CLType TypeEvaluate(Context context)
		{
			// Both types are evaluated before the null-body check, so their effects on the context
			// happen even when the body is empty.
			CLType loopType = mLoopIdentifier.TypeEvaluate(context);
			CLType domainType = mLoopDomain.TypeEvaluate(context);
			if (mBody == null) return null;
			// A typed loop identifier must be a supertype of the domain's element type. An untyped
			// one is given that type.
			if (loopType != null && domainType != null)
			{
				if (loopType.IsSuperTypeOf(domainType.GetElementType(), context))
				{
					mCondition.TypeEvaluate(context);
					return mBody.TypeEvaluate(context);
				}
				else
				{
					throw new TypeCheckingException("Loop identifier not of appropriate type");
				}
			}
			else if (loopType == null && domainType != null)
			{
				//Unsurprisingly, assignment belongs to context
				context.AssignType(mLoopIdentifier, domainType.GetElementType());
			}
			mCondition.TypeEvaluate(context);
			return mBody.TypeEvaluate(context);
		}
		
		/// <summary> Get a string representation of the for/while loop
		/// </summary>
		public override System.String GetString(LangContext lang)
		{
			if (mBody == null)
			{
				return lang.Get("FOR") + " " + mLoopIdentifier.GetString(lang) + " " + lang.Get("IN") + " " + mLoopDomain.GetString(lang) + " " + lang.Get("WHILE") + " " + mCondition.GetString(lang) + " " + lang.Get("DO") + " " + lang.Get("ENDDO");
			}
			else
			{
				return lang.Get("FOR") + " " + mLoopIdentifier.GetString(lang) + " " + lang.Get("IN") + " " + mLoopDomain.GetString(lang) + " " + lang.Get("WHILE") + " " + mCondition.GetString(lang) + " " + lang.Get("DO") + "\n" + LangContext.Indent(mBody.GetString(lang)) + "\n" + lang.Get("ENDDO");
			}
		}

		/// <summary>
		/// Emits a Java loop over indices 1 to _domain.size(), so a domain of 3 elements gives _i =
		/// 1, 2, 3. The condition is tested after the element is assigned; a false one ends the loop.
		/// </summary>
		public		override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			EPLCode result = new EPLCode();
			((JavaClass) cls).addMember("_domain", "Array");
			result.AddLine("_domain = " + this.mLoopDomain.GenerateEPL(set, file, cls, code).Code + ";");
			result.AddLine("for (int _i = 1; _i <= _domain.size(); _i++) {");
			CLType loopType = file.GetType(this.mLoopIdentifier.Name);
			long one = 1;
			// Registers _domain as an array of the loop type with one index, so the element
			// selection below generates correctly.
			file.TypeContext.AssignType(new CLIdentifier("_domain"), new CLType(loopType, new CLIndexSeq(new CLIndex(ref one))));
			result.IncCurrentIndent();
			result.AddLine(this.mLoopIdentifier.GenerateEPL(set, file, cls, code).Code + " = " + new CLElementSelection(new CLIdentifier("_domain"),
				new CLExpressionSeq(new CLIdentifier("_i"))).GenerateEPL(set, file, cls, code).Code + ";");
			result.AddLine("if (!(" + this.mCondition.GenerateEPL(set, file, cls, code).Code + ")) break;");
			if (mBody != null)
			{
				EPLCode bodyCode = mBody.GenerateEPL(set, file, cls, code);
				// Indents the body one level inside the loop braces.
				bodyCode.IncGlobalIndent();
				result.AddCode(bodyCode);
			}
			result.DecCurrentIndent();
			result.AddLine("}");
			return result;
		}
	}
}
