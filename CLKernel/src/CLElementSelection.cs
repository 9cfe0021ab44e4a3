using System;
using System.Text;
using System.Collections;

using coach.CLKernel;

namespace coach.CLKernel
{
	/// <summary> Name: CLElementSelection.cs
	/// Description: constructs a CL element selection, denoting an array
	/// or string selection.
	/// 
	/// Limitations: no limits further than those of the superclasses.
	/// 
	/// Creation Date: 09/08/1998
	/// </summary>
	[Serializable]
	public class CLElementSelection : CLSelection
	{
		public virtual CLExpressionSeq Selector
		{
			get
			{
				return mSelector;
			}
			
			set
			{
				mSelector = value;
			}
			
		}
		private CLExpressionSeq mSelector = new CLExpressionSeq();
		
		/// <summary> Default constructor. 
		/// </summary>
		public CLElementSelection()
		{
		}
		
		public CLElementSelection(CLObjectReference objRef, CLExpressionSeq expSeq)
		{
			Parent = objRef;
			mSelector = expSeq;
		}
		
		/// <summary> Executes this expression to a given context and returns the
		/// new context.
		/// 
		/// This method gets the object reference by executing the parent.
		/// If its result is an aggregate it selects this element. If not, it
		/// returns itself.
		/// </summary>
		/// <param name="context">The initial context to execute the expression
		/// to.
		/// </param>
		/// <returns> The resulting context.
		/// </returns>
		protected internal override Context Execute(Context context)
		{
			Context ctx = Parent.execute(context);
			CLElement par = ctx.Answer;

			// uses CLSequence as this here is dependent on the implementation
			CLExpressionSeq select = (CLExpressionSeq) mSelector.execute(context).Answer;
			
			if (par is CLAggregate)
			{
				CLAggregate aggPar = (CLAggregate) par;
				CLExpression ans = aggPar.SelectItem(select);
				if (ans != null)
				{
					ctx.Answer = ans;
				}
				else
				{
					// A selector that finds no element yields CLNull, never a null answer.
					ctx.Answer = new CLNull();
				}
			}
			else
			{
				// Results that are not aggregates get a new selection over that result with the
				// evaluated selector, deferring the lookup. The cast throws InvalidCastException
				// unless the result is a CLObjectReference.
				ctx.Answer = new CLElementSelection((CLObjectReference) par, select);
			}
            // The answer is written to both the caller's context and the returned one, so callers
            // can read either.
            context.Answer = ctx.Answer;
			return ctx;
		}
		
		/// <summary> Evaluates the type of the element selection and returns this
		/// value.
		/// 
		/// This method searches the context for the parent and evaluates the
		/// type of this parent. If that is null, then null is returned. If not,
		/// then the base type of that is created. Then, it is checked whether
		/// then the contents of the parent can be identified. If an aggregate is
		/// identified, then its type is evaluates and returned.
		/// </summary>
		/// <param name="context">The context to evalaute the type in.
		/// </param>
		/// <returns> The type of this element selection.
		/// </returns>
		public override CLType TypeEvaluate(Context context)
		{
			CLType parentType = mParent.TypeEvaluate(context);
			if (parentType != null)
			{
				// A type without indices is not an array or string, so it cannot be indexed.
				if (parentType.Indices == null)
				{
					throw new TypeCheckingException("Parent not of aggregate type.");
				}
				Variable parentVariable = context.Search(mParent);
				// This is the fallback result when the parent's contents cannot be found in the
				// context or are not an aggregate.
				CLType retType = new CLType(parentType.Name);
				if (parentVariable != null)
				{
					// The parent has an expression that can be identified.
					CLExpression varExp = parentVariable.getExpression();
					
					// If this exp is an aggregate, then the type can be determined
					if (varExp is CLAggregate)
					{
						// If selection throws InterpreterException, the base-name type is kept. A
						// null item gives a null type instead.
						try
						{
							CLExpression ans = ((CLAggregate) varExp).SelectItem(mSelector);
							if (ans != null)
							{
								retType = ans.TypeEvaluate(context);
							}
							else
							{
								retType = null;
							}
						}
						catch (InterpreterException)
						{
						}
					}
				}
				return retType;
			}
			return null;
		}
		
		public override string GetString(LangContext lang)
		{
			return Parent.GetString(lang) + lang.Get("LSQUARE") + mSelector.GetString(lang) + lang.Get("RSQUARE");
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			string javaCode;
			CLType type;
			string jType;
			
			// specific header
			if (set is JavaGenerateSet)
			{
				javaCode = Parent.GenerateEPL(set, file, cls, code).Code + ".get(" + mSelector.GenerateEPL(set, file, cls, code).Code + ")";
				// add cast
				type = null;
				try
				{
					type = Parent.TypeEvaluate(file.TypeContext);
				}
				catch (TypeCheckingException)
				{
					// When type checking fails, the type the Java file recorded under the parent's
					// text is used.
					type = ((JavaFile) file).GetType(Parent.ToString());
				}
				jType = "";
				if (type != null)
				{
					jType = type.GetTypeBase().Name;
					// For example, with type Integer and UseSimpleTypes this produces
					// "((Integer)(a.get(i))).intValue()".
					javaCode = "((" + jType + ")(" + javaCode + "))";
				}
				
				// add .intValue, .floatValue, etc, if set.UseSimpleTypes
				if (((JavaGenerateSet) set).UseSimpleTypes)
				{
					// jType stays empty when no type is known, so no unboxing call is added.
					if (jType.Equals("Integer"))
					{
						javaCode = javaCode + ".intValue()";
					}
					else if (jType.Equals("Float"))
					{
						javaCode = javaCode + ".floatValue()";
					}
					else if (jType.Equals("Boolean"))
					{
						javaCode = javaCode + ".booleanValue()";
					}
				}
				return new EPLCode(javaCode);
			}
			else if (set is NXCGenerateSet)
			{
				string nxcCode = Parent.GenerateEPL(set, file, cls, code).Code + "[" + mSelector.GenerateEPL(set, file, cls, code).Code + "]";
				return new EPLCode(nxcCode);
			}
			// Generate sets other than Java and NXC yield null.
			return null;
		}
		
		public override bool equals(CLExpression exp)
		{
			bool isEqual = false;
			
			// This compares exact runtime types, so a subclass instance never counts as equal.
			if (exp.GetType() == this.GetType())
			{
				if (Parent != null)
				{
					isEqual = Parent.equals(((CLElementSelection) exp).Parent);
				}
				else
				{
					isEqual = ((CLElementSelection) exp).Parent == null;
				}
				if (!isEqual)
					return isEqual;
				if (mSelector != null)
					isEqual = mSelector.Equals(((CLElementSelection) exp).Selector);
				else
					isEqual = ((CLElementSelection) exp).Selector == null;
			}
			
			return isEqual;
		}
		
		public override ArrayList dependencies()
		{
			ArrayList deps = mSelector.dependencies();
			// The parent must report at least one dependency. Only its first is added, after the
			// selector's own.
			deps.Add(Parent.dependencies()[0]);
			return deps;
		}
	}
}
