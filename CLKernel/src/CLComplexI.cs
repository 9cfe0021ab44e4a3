using System;
using System.Collections;

namespace coach.CLKernel
{
	/// <summary>
	/// The imaginary unit i as written in a program. It evaluates to the complex number i.
	/// </summary>
	[Serializable]
	public class CLComplexI : CLExpression
	{
		public CLComplexI()
		{
		}

		protected internal override Context Execute(Context context)
		{
			context.Answer = new CLComplexNumber(new ComplexI());
			return context;
		}

		/// <summary>
		/// Complex numbers have the type Number.
		/// </summary>
		public override CLType TypeEvaluate(Context context)
		{
			return new CLType("Number", "Object");
		}

		public override String GetString(LangContext lang)
		{
			return new ComplexI().ToString();
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// No target has complex numbers.
			throw new EPLGenerateException("Exception during generating EPL: "
				+ GetString(new LangContext("EN")) + " not supported!");
		}

		public override bool equals(CLExpression exp)
		{
			return exp is CLComplexI;
		}

		public override ArrayList dependencies()
		{
			return ArrayList.Synchronized(new ArrayList(10));
		}
	}
}
