/*
 * Library operator that forwards integer arguments to the root context's coach client as Set(col)
 * or Set(col, row), then returns a new Context.
 */
using System;
using coach.CLKernel;

using SupportClass = global::SupportClass;
namespace coach.CLKernel.coachlang
{
	[Serializable]
	public class CLSet:CLLibOperator
	{
		/*---------------------------------------------*/
		/*       Constructor(s)                        */
		/*---------------------------------------------*/
		public CLSet()
		{
		}

		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			return "Set";
		}

		/*---------------------------------------------*/
		/*       Public method(s)                      */
		/*---------------------------------------------*/
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			CoachClient client = context.Kernel.RootContext.CoachClient;
			if (client != null)
			{
				// Arguments are read in order. No arguments or a non-integer first argument
				// throws, one integer calls Set(col), and two integers call Set(col, row). A
				// non-integer second argument makes no call at all, and arguments after the second
				// are ignored.
				System.Collections.IEnumerator argsEnum = argumentValues.Expressions.GetEnumerator();
				if (argsEnum.MoveNext())
				{
					CLElement elem1 = (CLElement) argsEnum.Current;
					if (elem1 is CLIntegerLiteral)
					{
						// Only literal integers are accepted, so an argument that is not a
						// CLIntegerLiteral counts as a wrong argument.
						int col = ((CLIntegerLiteral) elem1).Integer.IntValue();
						if (argsEnum.MoveNext())
						{
							CLElement elem2 = (CLElement) argsEnum.Current;
							if (elem2 is CLIntegerLiteral)
							{
								int row = ((CLIntegerLiteral) elem2).Integer.IntValue();
								client.Set(col, row);
							}
						}
						else
						{
							client.Set(col);
						}
					}
					else
						throw new InterpreterException("Wrong argument!");
				}
				else
					throw new InterpreterException("Wrong arguments!");
			}
			else
				throw new InterpreterException("No Coach client defined!");
			
			return new Context("");
		}
	}
}
