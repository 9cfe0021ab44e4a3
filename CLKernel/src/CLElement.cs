/*
 * Defines the abstract element tree of the kernel language. Each element runs against a Context
 * and leaves its result in that context's Answer; expressions add a settable type, casting and
 * equality, and operators add arguments, locals and a body statement. A user-defined call goes
 * through CLOperator.Call: CreateLocalContext builds a child context that binds argument values
 * and declared locals, the body runs there, and the local answer is copied back to the caller's
 * context. Library operators replace Call with their own and get their type by looking up their
 * own name. Trigger watches a Context and runs its body whenever its boolean condition turns from
 * false to true.
 */
using System;
using System.Collections;
using coach.CLKernel.norravio;
using coach.CLKernel.utilities;

namespace coach.CLKernel
{
	/// <summary>
	/// Root of every language element. Callers go through execute, which checks for an abort and
	/// for terminal elements before the protected Execute runs.
	/// </summary>
	[Serializable]
	public abstract class CLElement
	{
		protected internal abstract Context Execute(Context context);

		public abstract CLType TypeEvaluate(Context context);
		
		public abstract String GetString(LangContext lang);			
		
		public override String ToString()
		{
			return GetString(new LangContext("EN"));
		}
		
		/// <summary>
		/// A terminal element is its own result, so it is written to Answer without running
		/// Execute.
		/// </summary>
		public virtual Context execute (Context context)
		{
			if (!context.Kernel.Aborted)
			{
				if (!Terminal)
				{
					return Execute(context);
				}
				else
				{
					context.Answer = this;
					return context;
				}
			}
			else
			{
				// The abort flag is cleared before the throw, so the next execution is not aborted
				// too.
				context.Kernel.Aborted = false;
				throw new KernelException("Execution aborted");
			}
		}
						
		public abstract EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code);

		public virtual bool Terminal
		{
			get
			{
				return false;
			}
		}
	}
  
	[Serializable]
	public abstract class CLExpression : CLElement, System.ICloneable
	{
		private CLType mType = null;
			
		protected internal abstract override Context Execute(Context context);
		
		public virtual CLType Type
		{
			get
			{
				return mType;
			}
			set
			{
				mType = value;
			}
		}		
			
		/// <summary>
		/// Returns the Answer that Execute leaves in the context rather than the context that
		/// Execute returns.
		/// </summary>
		public virtual CLElement Evaluate(Context context)
		{
			Execute(context);
			return context.Answer;
		}

		/// <summary>
		/// Fixes Type to aType when the evaluated type fits and returns this same object. If the
		/// evaluated type is null, any cast is allowed. A TypeCheckingException during evaluation
		/// is reported as a TypeCastException.
		/// </summary>
		public virtual CLExpression Cast(CLType aType, Context context)
		{
			try
			{
				CLType evtype = TypeEvaluate(context);
				if((evtype != null) && !(aType.IsSuperTypeOf(evtype, context)))
				{
					throw new TypeCastException("Cast not possible!");
				}
				Type = aType;
			}
			catch (TypeCheckingException e)
			{
				throw new TypeCastException("Type evaluation error!");
			}
			return this;
		}		
		
		public abstract bool equals(CLExpression exp);

		/// <summary>
		/// Returns this same instance, not a copy.
		/// </summary>
		public virtual object Clone()
		{
			return this;
		}

		public abstract ArrayList dependencies();
	};
	
	[Serializable]
	public abstract class CLDefinition : CLExpression
	{		
		protected internal abstract override Context Execute(Context context);
				
		/// <summary>
		/// Each call returns a new, empty synchronized list.
		/// </summary>
		public override ArrayList dependencies()
		{
			return ArrayList.Synchronized(new ArrayList(10));
		}
	}		

	/// <summary>
	/// Operator with an argument list, an optional locals declaration and a body statement.
	/// Executing it as an expression yields the operator itself; only Call runs the body.
	/// </summary>
	[Serializable]
	public abstract class CLOperator : CLDefinition
	{
		private CLStatement mBody = null;
		private CLArguments mArguments = new CLArguments();
		private CLTypeAssignmentSeq mLocals = null;
		private bool mListEnabled = true;
		private bool mSequenceEnabled = true;
        /// <summary>
        /// Only used for user defined operator: hold option
        /// </summary>
        private bool mHoldOnInput = false;
		
		public virtual CLStatement Body
		{
			get
			{
				return mBody;
			}
			set
			{
				mBody = value;
			}
		}
        
        public virtual CLArguments Arguments
		{
			get
			{
				return mArguments;
			}
			set
			{
				mArguments = value;
			}
		}      

		public virtual CLTypeAssignmentSeq Locals
		{
			get
			{
				return mLocals;
			}
			set
			{
				mLocals = value;
			}
		}
        public virtual bool ListEnabled
        {
            get
            {
                return mListEnabled;
            }
            set
            {
                mListEnabled = value;
            }
        }
        public virtual bool SequenceEnabled
        {
            get
            {
                return mSequenceEnabled;
            }
            set
            {
                mSequenceEnabled = value;
            }
        }
        public virtual bool HoldOnInput
        {
            get
            {
                return mHoldOnInput;
            }
            set
            {
                mHoldOnInput = value;
            }
        }

		protected internal override Context Execute(Context context)
		{
			context.Answer = this;
			return context;
		}

		/// <summary>
		/// Returns the local context and writes the result into the caller's context. If Body is
		/// null, the caller's Answer is left as it was.
		/// </summary>
		public virtual Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			Context localContext = CreateLocalContext(context, name, argumentValues, argContext);
			if(mBody != null)
			{
				try
				{
					// A ReturnException from the body ends execution here. The answer left in
					// localContext is kept.
					mBody.execute(localContext);				
				}
				catch(ReturnException re) 
				{
				}

				// Under C5L a result may sit in a local variable named by an underscore plus the
				// operator name, e.g. "_f" for f, and that value overrides Answer.
				if(context.CLVersion.Equals("C5L") == true) 
				{ //old style return statement
					Variable oldStyle = (Variable)localContext.Lookup(new CLIdentifier("_" + name));
					if(oldStyle != null)
					{
						localContext.Answer = oldStyle.getExpression();
					}
				}

				context.Answer = localContext.Answer;
			}
			return localContext;
		}

		/// <summary>
		/// outputType is ignored here; subclasses may use it.
		/// </summary>
		public virtual Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext, CLType outputType)
		{
            return Call(context, name, argumentValues, argContext);
		}

		/// <summary>
		/// Evaluates the body in a local context built with no argument values, so each argument
		/// keeps its declared type. The result is a one-entry signature sequence that pairs the
		/// argument types with a return type.
		/// </summary>
		public override CLType TypeEvaluate(Context context)
		{
			CLType res = null;
			try
			{
				Context newContext = CreateLocalContext(context, context.LocalName, new CLExpressionSeq(), context);
				if(mBody != null)
				{
                    CLType tmpRes = mBody.TypeEvaluate(newContext);
                    // A null body type becomes Object. A ReturnType recorded in the local context
                    // takes precedence over it.
                    if (tmpRes == null)
                    {
                        tmpRes = new CLType("Object");
                    }
					res = newContext.ReturnType;
					if (res == null ) 
					{
						res = tmpRes;
					}
				}
			}
			catch(KernelException e)
			{
				throw new TypeCheckingException(e, "Local context could not be created!");								
			}
			try
			{
				// An argument whose declared right-hand side is not a CLType causes
				// InvalidCastException, which is reported as a type-checking error.
				CLTypeSeq args = null;
				if(mArguments != null)
				{
					IEnumerator argEnum = mArguments.List.GetEnumerator();
					while(argEnum.MoveNext())
					{
						args = new CLTypeSeq(args,(CLType)((CLArgument)argEnum.Current).TypedName.RightHandSide);
					}
				}
				if(args != null)
				{
					return new CLSignatureSeq(new CLSignature(args, res));
				}
				else
				{
					return new CLSignatureSeq(new CLSignature(res));
				}
			}
			catch(InvalidCastException e)
			{
				throw new TypeCheckingException("Invalid argument type.");
			}
		}


		/// <summary>
		/// Type-evaluates the body in a fresh local context and returns that context, so callers
		/// can inspect what evaluation recorded there. oldStyleReturn switches it to C5L.
		/// </summary>
		public virtual Context GetTypeContext(Context context, String opName, bool oldStyleReturn)
		{
			try
			{
				Context newContext = CreateLocalContext(context, opName, new CLExpressionSeq(), context);
				if(mBody != null)
				{
					if(oldStyleReturn)
						newContext.CLVersion="C5L";
					mBody.TypeEvaluate(newContext);
				}
				return newContext;
			}
			catch(KernelException e)
			{
				throw new TypeCheckingException(e, "Local context could not be created!");
			}
		}

		/// <summary>
		/// Only Java generation is handled: the arguments and body become a function class
		/// returning Object, and the code is an instantiation of it. Any other generate set yields
		/// null.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (set is JavaGenerateSet)
			{
				String args = "";
				if(mArguments != null)
				{
					args = mArguments.GenerateEPL(set, file, cls, code).Code;
				}
				EPLCode body = new EPLCode();
				if(mBody != null)
				{
					body = mBody.GenerateEPL (set, file, cls, code);
				}
				String name = ((JavaFile)file).addFunctionClass("Object", args, body);
				return new EPLCode("new " + name + "()");
			}
			return null;
		}

		/// <summary>
		/// Equal when the runtime types match and the bodies and argument lists are equal, with
		/// null matching only null.
		/// </summary>
		public override bool equals(CLExpression exp)
		{
			bool res = false;
			if(exp.GetType().Equals(this.GetType()))
			{
				if (mBody != null)
				{
					res = mBody.Equals(((CLOperator) exp).Body);
				}
				else
				{
					res = (((CLOperator) exp).Body == null);
				}
				if (res == false)
				{
					return false;
				}
				if (mArguments != null)
				{
					res = mArguments.Equals(((CLOperator) exp).Arguments);
				}
				else
				{
					res = (((CLOperator) exp).Arguments == null);
				}
			}
			return res;
		}

		/// <summary>
		/// The child context shares the caller's Name and is linked to it as Parent. Argument
		/// variables are bound to argContext, while locals are bound to the new context.
		/// </summary>
		public virtual Context CreateLocalContext(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			Context newContext = context.newInstance();
			newContext.Parent = context;
			newContext.Name = context.Name;
			newContext.LocalName = name;

			// Values are matched to arguments by position. Extra values are ignored, and arguments
			// left without a value get their declared type and no expression.
			if(mArguments != null && argumentValues != null)
			{
				IEnumerator argEnum = mArguments.List.GetEnumerator();
				IEnumerator argValueEnum = argumentValues.Expressions.GetEnumerator();
				while(argEnum.MoveNext())
				{
					try
					{
						CLArgument arg = (CLArgument) argEnum.Current;
						// An argument without a typed name consumes no value, so the next value
						// goes to the next named argument.
						if (arg.TypedName != null) // Not specified needs to be placed here!
						{
							CLIdentifier varName = (CLIdentifier) arg.TypedName.LeftHandSide;
							Variable newVar = new Variable(varName.Name, argContext);
							newVar.Global = false;
							if(argValueEnum.MoveNext())
							{
								CLExpression ex = (CLExpression) argValueEnum.Current;
								newVar.setExpression(ex);
								// The value's type is evaluated in the caller's context, not in
								// the new one.
								newVar.Type = ex.TypeEvaluate(context);
							}
							else
							{
								newVar.Type = (CLType)arg.TypedName.RightHandSide;
							}						
							newContext.Assign(varName, newVar);
						}
					}
					catch(InvalidCastException e)
					{
						throw new InterpreterException(e,"Not a valid argument list (?)");
					}
				}
			}
			if(mLocals != null)
			{
				try
				{
					ArrayList locals = mLocals.Assignments;
					for(int i=0;i<locals.Count;i++)
					{
						CLTypeAssignment localDecl = (CLTypeAssignment) locals[i];
						Variable newVar = new Variable(((CLIdentifier) localDecl.LeftHandSide).Name, newContext);
						newVar.Global = false;
						newContext.Assign((CLIdentifier) localDecl.LeftHandSide, newVar);
						newVar.Type = (CLType)localDecl.RightHandSide;
					}
				}
				catch(InvalidCastException e)
				{
					throw new InterpreterException(e,"Right hand side of local type assignment is not a type!");
				}
			}
			return newContext;
		}
        
        /// <summary>
        /// argIndex is 1-based, e.g. 2 selects the second argument; an index out of range does
        /// nothing. Only "hold" is recognised, and it marks both the argument and the operator.
        /// </summary>
        public virtual void SetAttribute(int argIndex, String attr)
        {
            ArrayList argnames = mArguments.List;
            if (argnames != null && argIndex >= 1 && argIndex <= argnames.Count)
            {
                CLArgument arg = (CLArgument)argnames[argIndex - 1];
                if (attr.Equals("hold"))
                {
                    arg.HoldOnInput = true;
                    mHoldOnInput = true;
                }
            }
        }    
	}		

    /// <summary>
    /// Base for built-in operators. Equality and typing go by the name that ToString gives, and EPL
    /// generation is not supported.
    /// </summary>
    [Serializable]
    public abstract class CLLibOperator : CLOperator
    {
        public CLLibOperator() : base() { }

        /// <summary>
        /// Returns a new instance of the context without setting any answer.
        /// </summary>
        public virtual Context Call(Context context, CLExpressionSeq argumentValues, Context argContext)
		{
			return context.newInstance();
		}

        public override bool equals(CLExpression exp)
		{
			bool res = false;
			if ((exp is CLLibOperator) && (GetType()==exp.GetType()))
			{
				res = exp.ToString().Equals(ToString());
			}
			return res;
		}

		/// <summary>
		/// The operator's type is the type of the variable that the context binds to its English
		/// name.
		/// </summary>
		public override CLType TypeEvaluate(Context context)
		{
			Variable var = context.Search(new CLIdentifier(ToString()));
            if (var != null) return var.Type;
            else
                throw new TypeCheckingException("Library operator not found.");
        }
		
		public override EPLCode GenerateEPL(EPLGenerateSet set,EPLFile file,EPLClass cls,EPLCode code)
		{
			throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
		}
    }

    /// <summary>
    /// Runs Body on the rising edge of Condition, each time a variable change in the observed
    /// context makes it true while State is false.
    /// </summary>
    public class Trigger : SupportClass.IObserver
	{
		private CLExpression mCondition = null;
		private Context mContext = null;
		private CLStatement mBody = null;
		private bool mState = false;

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
		
		public virtual Context Context
		{
			get
			{
				return mContext;
			}
			set
			{
				mContext = value;
			}
		
		}
		public virtual CLStatement Body
		{
			get
			{
				return mBody;
			}
			set
			{
				mBody = value;
			}
		}

		public virtual bool State
		{
			get
			{
				return mState;
			}
			set
			{
				mState = value;
			}
		}

		/// <summary>
		/// Registers with no context; the fields must be set through the properties.
		/// </summary>
		public Trigger()
		{
		}

		public Trigger(Context context, CLExpression condition, CLStatement body, bool initialState)
		{
			mContext = context;
			mCondition = condition;
			mBody = body;
			mState = initialState;
			// From this point on the trigger receives the context's notifications.
			mContext.AddObserver(this);
		}

		public virtual void Update(SupportClass.Observable o, System.Object arg)
		{
			// Only notifications from its own context that carry a Variable are handled.
			if (o == mContext && arg is Variable)
			{
				CLElement savedAnswer = mContext.Answer;
				try
				{
					CLBooleanLiteral conditionValue = (CLBooleanLiteral) mCondition.Evaluate(mContext);
      
					// Example: with State true and the condition still true, the body does not run
					// again. It runs only after the condition has been false once.
					if (conditionValue.Bool && !State)
					{							
						State = true;
            
						if (mBody != null)
						{
							mBody.execute(mContext);
						}
					}
					else
					{
						// Records the current value, so a false condition re-arms the trigger.
						State = conditionValue.Bool;
					}  
				}
				catch (System.InvalidCastException e)
				{
					// A condition that does not evaluate to a boolean literal leaves State
					// unchanged.
					Console.Out.WriteLine("Condition of wrong type");
				}
				finally
				{
					// Restores the Answer saved above, so evaluating the condition and body does
					// not change the context's current result. A kernel error, an abort among
					// them, goes on to the statement whose assignment ran the trigger.
					mContext.Answer = savedAnswer;
				}
			}
		}
	}

    /// <summary>
    /// The EPLGenerateSet class is base class of EPL Generate Set
    /// </summary>
    public class EPLGenerateSet
    {
        public EPLGenerateSet()
        {
        }
    }

    /// <summary>
    /// The MSILGenerateSet class is the MSIL Generate Set for MSIL code generation
    /// </summary>
    public class MSILGenerateSet : EPLGenerateSet
    {
        public MSILGenerateSet()
        {
        }
    }
}
