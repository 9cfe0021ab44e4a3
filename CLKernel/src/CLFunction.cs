/*
 * Keeps a function's arguments, optional locals and body in properties inherited from CLOperator,
 * and turns them back into source text.
 */
using System;
namespace coach.CLKernel
{
	
	[Serializable]
	public class CLFunction:CLOperator
	{
		public CLFunction()
		{
		}
		
		public CLFunction(CLArguments args, CLStatement body)
		{
			Arguments = args;
			Body = body;
		}
		
		/// <summary>
		/// Only this constructor sets Locals, and the other constructors leave it unassigned.
		/// </summary>
		public CLFunction(CLArguments args, CLTypeAssignmentSeq locals, CLStatement body)
		{
			Arguments = args;
			Locals = locals;
			Body = body;
		}
		
		/// <summary>
		/// Output is FUNCTION(args) LOCAL(locals), a newline, the indented body, then ENDFUNCTION.
		/// The parentheses appear even without arguments.
		/// </summary>
		public override System.String GetString(LangContext lang)
		{
			System.String res = lang.Get("FUNCTION") + "(";
			CLArguments args = Arguments;
			if (args != null)
			{
				res += args.GetString(lang);
			}
			res += ")";
			CLTypeAssignmentSeq locals = Locals;
			if (locals != null)
			{
				// Locals use the language's LPAREN and RPAREN tokens, not the literal parentheses
				// written around the arguments.
				res += " " + lang.Get("LOCAL") + lang.Get("LPAREN") + locals.GetString(lang) + lang.Get("RPAREN");
			}
			res += "\n";
			CLStatement body = Body;
			if (body != null)
			{
				// The trailing newline puts ENDFUNCTION on its own line after the body. Without a
				// body, it follows the header line directly.
				res += LangContext.Indent(body.GetString(lang)) + "\n";
			}
			res += lang.Get("ENDFUNCTION");
			return res;
		}
	}
}
