/*
 * The SaveData library operator ignores its arguments and asks the CoachClient of the kernel's
 * root context to save data. With no client it throws InterpreterException. It sets no answer and
 * returns a new Context with an empty name.
 */
using System;
namespace coach.CLKernel.coachlang
{
	
	[Serializable]
	public class CLSaveData:CLLibOperator
	{
		public CLSaveData()
		{
		}
		public override System.String GetString(LangContext lang)
		{
			return "SaveData";
		}
		public  override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			CoachClient client = context.Kernel.RootContext.CoachClient;
			if (client != null)
			{
				client.SaveData();
			}
			else
			{
				throw new InterpreterException("No Coach client defined!");
			}
			return new Context("");
		}
	}
}
