/*
 * Library operator that truncates the file named by its one string argument to empty and answers
 * with that argument. With any other number of arguments it answers with itself, and a non-string
 * argument raises a kernel error.
 */
using System;
using System.IO;
using System.Text;

namespace coach.CLKernel.utilities
{
	[Serializable]
	public class CLDebugFileClear : CLLibOperator
	{
		public CLDebugFileClear() : base()
		{
		}

		public override String GetString(LangContext lang)
		{
			return "DebugFileClear";
		}

		public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				if (argumentValues.Expressions != null && argumentValues.Expressions.Count == 1)
				{
					CLStringLiteral arg = (CLStringLiteral) argumentValues.Expressions[0];
					try
					{
						// Opening with append set to false truncates the file. The second writer
						// over the same stream closes it when done.
						StreamWriter mainFile = new StreamWriter(CLStringLiteral.UnQuote(arg.ToString()), false, System.Text.Encoding.Default);
						StreamWriter writer = new StreamWriter(mainFile.BaseStream, mainFile.Encoding);
						writer.Write("");
						writer.Close();
					}
					catch (FileNotFoundException ex)
					{
						throw new KernelException(ex, "File not found: " + CLStringLiteral.UnQuote(arg.ToString()));
					}
					catch (IOException ex)
					{
						throw new KernelException(ex, "Cannot read file: " + CLStringLiteral.UnQuote(arg.ToString()));
					}
					context.Answer = arg;
				}
				else
				{
					context.Answer = this;
				}
			}
			catch (InvalidCastException e)
			{
				throw new KernelException(e, "Wrong argument!");
			}
			return new Context("");
		}
	}
}
