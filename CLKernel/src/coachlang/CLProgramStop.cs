/*
 * Library operator that, when called, asks the root context's coach client to stop the program. It
 * ignores all arguments and returns a new Context; with no client it throws an
 * InterpreterException instead.
 */
using System;
using coach.CLKernel;

using SupportClass = global::SupportClass;
namespace coach.CLKernel.coachlang
{
  [Serializable]
	public class CLProgramStop:CLLibOperator
	{
		/*---------------------------------------------*/
		/*       Constructor(s)                        */
		/*---------------------------------------------*/
		public CLProgramStop()
		{
		}

		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			return "ProgramStop";
		}

		/*---------------------------------------------*/
		/*       Public method(s)                      */
		/*---------------------------------------------*/
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			// The client is looked up on the kernel's root context, not on the calling context.
			CoachClient client = context.Kernel.RootContext.CoachClient;
			if (client != null)
				client.ProgramStop();
			else
				throw new InterpreterException("No Coach client defined!");
			
			return new Context("");
		}
	}
}
