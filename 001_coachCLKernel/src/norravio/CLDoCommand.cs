using System;
using System.Collections;

namespace coach.CLKernel.norravio
{
	/// <summary> Implements doCommand method inside ServiceRM
	/// </summary>
	public class CLDoCommand : CLLibOperator
	{

		public CLDoCommand()
		{}
		
		public override string GetString(LangContext lang)
		{
			return "doCommand";
		}

		/// <summary>
		/// Takes two string arguments, command name and command body, with their quotes removed.
		/// Every failure, including a missing driver, surfaces as BoxDriverException.
		/// </summary>
		public override Context Call(Context context, System.String name,
										CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				/* Get argument list. */
				ArrayList argumentValueVector = (ArrayList) argumentValues.Expressions;
				
				/* Process arguments. */
				if (argumentValueVector.Count == 2)
				{	/* Process arguments. */
					System.String arg0 = CLStringLiteral.UnQuote(((CLStringLiteral) argumentValueVector[0]).ToString());
					System.String arg1 = CLStringLiteral.UnQuote(((CLStringLiteral) argumentValueVector[1]).ToString());
		
					PelroLin.VCommand mVCommand = new PelroLin.VCommandClass();
					mVCommand.Name = arg0;
					mVCommand.Body = arg1;
		
					CLLibPackage.Driver.DoCommand(mVCommand);
					// Return method execution status.
					int sts = -1000;
					// Status is handled as in setActiveChannels: -1000 without an events object,
					// otherwise the driver error, which is then cleared.
					if (CLLibPackage.DriverEvents != null)
					{
						sts = CLLibPackage.DriverEvents.DriverData.Error;
						CLLibPackage.DriverEvents.DriverData.clearError();
					}
					context.Answer = new CLIntegerLiteral((System.Int64) sts);
				}
				else
				{
					/* Take wrong arguments. */
					throw new BoxDriverException();
				}
			}
			catch (System.InvalidCastException)
			{
				/* Argument values can't cast. */
				throw new BoxDriverException();
			}
			catch (System.Exception)
			{
				/* Unknow error. */
				throw new BoxDriverException();
			}
			// The result is in context.Answer; the returned Context is a new empty one.
			return new Context("");
		}
	}
}
