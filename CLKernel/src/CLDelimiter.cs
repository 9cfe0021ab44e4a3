/*
 * A statement separator that keeps its source text. Executing it clears the answer; it has no
 * type, prints its stored text and generates no code.
 */
using System;
namespace coach.CLKernel
{
	
	[Serializable]
	public class CLDelimiter:CLStatementSeperator
	{
		private System.String mString;
		public CLDelimiter(System.String str)
		{
			mString = str;
		}
		protected internal  override Context Execute(Context context)
		{
			context.Answer = null;
			return context;
		}
		public override CLType TypeEvaluate(Context context)
		{
			return null;
		}
		public override System.String GetString(LangContext lang)
		{
			return mString;
		}
		public  override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			return new EPLCode();
		}
	}
}
