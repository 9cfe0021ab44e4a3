/*
 * Represents an event definition with an optional argument list. Executing it yields the
 * definition itself, and type checking checks the arguments and gives the type Object.
 */
using System;
namespace coach.CLKernel
{
	
	[System.Serializable()]
	public class CLEventDefinition : CLDefinition
	{
		virtual public CLArguments Arguments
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
		private CLArguments mArguments;
		
		/// <summary> Create an empty event definition
		/// </summary>
		public CLEventDefinition()
		{}
		
		/// <summary> Create an event definition
		/// </summary>
		public CLEventDefinition(CLArguments args)
		{
			this.Arguments = args;
		}
		
		protected internal override Context Execute(Context context)
		{
			// The definition is its own value, so no evaluation of the arguments takes place here.
			context.Answer = this;
			return context;
		}
		
		public override CLType TypeEvaluate(Context context)
		{
			if (mArguments != null)
			{
				// The argument types are only checked here; whatever type the arguments give is
				// discarded.
				mArguments.TypeEvaluate(context);
			}
			return new CLType("Object");
		}
		
		public override System.String GetString(LangContext lang)
		{
			// With arguments a, b the text is EVENT, LPAREN, the arguments, RPAREN and ENDEVENT,
			// all taken from lang.
			System.String ret = lang.Get("EVENT") + lang.Get("LPAREN");
			if (mArguments != null)
			{
				ret = ret + mArguments.GetString(lang);
			}
			ret = ret + lang.Get("RPAREN") + lang.Get("ENDEVENT");
			return ret;
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			throw new EPLGenerateException("Exception during generating EPL: " + this.GetString(new LangContext("EN")) + " not supported!");
		}

		/// <summary>
		/// Event definitions are equal when their arguments are.
		/// </summary>
		public override bool equals(CLExpression exp)
		{
			bool res = exp is CLEventDefinition;
			if (res && mArguments != null)
				res = ((CLEventDefinition) exp).Arguments != null && mArguments.Compare(((CLEventDefinition) exp).Arguments);
			else if (res)
				res = (((CLEventDefinition) exp).Arguments == null);
			return res;
		}

		public override System.Collections.ArrayList dependencies()
		{
			// Always a new empty list, so an event definition adds no dependencies.
			return System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		}
		
	}
}
