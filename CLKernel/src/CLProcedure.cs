/*
 * Procedure operator whose constructors fill the Arguments, Locals and Body properties it
 * inherits, and whose GetString renders it as source text.
 */
using System;

namespace coach.CLKernel
{

	[Serializable]
	public  class CLProcedure:CLOperator
	{
		/*---------------------------------------------*/
		/*       Constructors(s)                       */
		/*---------------------------------------------*/
		public CLProcedure()
		{
		}
		
		public CLProcedure(CLArguments args, CLStatement body)
		{
			Arguments = args;
			Body = body;
		}

		public CLProcedure(CLArguments args, CLTypeAssignmentSeq locals, CLStatement body)
		{
			Arguments = args;
			Locals = locals;
			Body = body;
		}
		
		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			// The output shape is PROCEDURE(args) LOCAL(locals), a newline, the body indented and
			// followed by a newline, then ENDPROCEDURE. Each missing part is skipped, so a bare
			// procedure prints PROCEDURE() with ENDPROCEDURE on the next line.
			System.String ret = lang.Get("PROCEDURE") + lang.Get("LPAREN");
			
			CLArguments args = Arguments;
			if (args != null)
				ret += args.GetString(lang);
			ret += lang.Get("RPAREN");
			
			CLTypeAssignmentSeq locals = Locals;
			if (locals != null)
				ret += (" " + lang.Get("LOCAL") + lang.Get("LPAREN") + locals.GetString(lang) + lang.Get("RPAREN"));
			ret += "\n";
			
			CLStatement body = Body;
			if (body != null)
				ret += LangContext.Indent(body.GetString(lang)) + "\n";
			ret += lang.Get("ENDPROCEDURE");
			
			return ret;
		}
	}
}
