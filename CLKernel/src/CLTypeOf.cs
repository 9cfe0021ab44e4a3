/*
 * Type expression whose value is the type of a named identifier, found with TypeEvaluate when it
 * is executed. Its own static type is "Type", it generates code that asks for the runtime class,
 * and it depends only on that identifier.
 */
namespace coach.CLKernel
{
	using System;
	using System.Collections;

	[Serializable]
	public class CLTypeOf : CLType
	{
		// Fields and properties
		private CLIdentifier mInput;
		virtual public CLIdentifier Input
		{
			get
			{
				return (mInput);
			}
			set
			{
				mInput = value;
			}
		}
		// Constructors
		public CLTypeOf()
			: base()
		{
		}

		public CLTypeOf(string input)
		{
			mInput = new CLIdentifier(input);
		}
		// Methods
		protected internal override Context Execute(Context context)
		{
			// With no input the answer is left as it was.
			if (mInput != null)
			{
				CLType inputType = mInput.TypeEvaluate(context);
				if (inputType != null)
				{
					context.Answer = inputType;
				}
				else
				{
					// If the identifier's type is unknown, the unresolved typeof expression itself
					// becomes the answer.
					context.Answer = this;
				}
			}
			return context;
		}
		public override CLType TypeEvaluate(Context context)
		{
			return (new CLType("Type"));
		}

		// Visualization methods
		public override System.String GetString(LangContext lang)
		{
			return (lang.Get("LSQUARE") + lang.Get("TYPEOF") 
				+ " "  + mInput.GetString(lang) + lang.Get("RSQUARE"));
		}
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// The type is read at run time from the generated object through getClass.
			string epl = mInput.GenerateEPL(set, file, cls, code).Code;
			epl += ".getClass()";
			return (new EPLCode(epl));
		}
		// check whether type expressions are equal or not!
		public override bool equals(CLExpression exp)
		{
			// Equal when both name the same identifier, or both have none.
			bool res = exp is CLTypeOf;
			if (res && mInput != null)
			{
				res = mInput.equals(((CLTypeOf) exp).Input);
			}
			else if (res)
			{
				res = (((CLTypeOf) exp).Input == null);
			}
			return (res);
		}
		public override ArrayList dependencies()
		{
			return (mInput.dependencies());
		}
	}
}
