using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for JavaFunction.
	/// </summary>
	public class JavaFunction:EPLFunction
	{
		public JavaFunction(String name, String returnType, String arguments, EPLCode body)
							:base(name, returnType, arguments, body)
		{
		}
	
		public override String ToString()
		{
			String codeStr = "\tpublic ";
			// A null or empty ReturnType is left out, so the header reads "public name(args)".
			if (ReturnType!=null && !ReturnType.Equals(""))
			{
				codeStr += ReturnType + " ";
			}
			codeStr += Name + "(" + Arguments + ") {\n";
			// Two indent levels place the body inside both class and method while it is written.
			Body.IncGlobalIndent();
			Body.IncGlobalIndent();
			codeStr += Body.ToString();
			Body.DecGlobalIndent();
			Body.DecGlobalIndent();
			codeStr += "\t}\n";
			return codeStr;
		}
	}
}
