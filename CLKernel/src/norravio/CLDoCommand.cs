/*
 * Library operator that sends one named command to the box driver and answers with the driver's
 * error status. Wrong argument counts, wrong argument types and any other failure all end as
 * BoxDriverException.
 */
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

		public override Context Call(Context context, System.String name,
										CLExpressionSeq argumentValues, Context argContext)
		{
			try
			{
				/* Get argument list. */
				ArrayList arguments = argumentValues.Expressions;
				
				/* Process arguments. */
				if (arguments.Count == 2)
				{	/* Process arguments. */
					// Both arguments must be string literals; their quotes are removed before use.
					System.String commandName = CLStringLiteral.UnQuote(((CLStringLiteral) arguments[0]).ToString());
					System.String commandBody = CLStringLiteral.UnQuote(((CLStringLiteral) arguments[1]).ToString());
		
					PelroLin.VCommand command = new PelroLin.VCommandClass();
					command.Name = commandName;
					command.Body = commandBody;
		
					CLLibPackage.Driver.DoCommand(command);
					// Return method execution status.
					int status = -1000;
					if (CLLibPackage.DriverEvents != null)
					{
						status = CLLibPackage.DriverEvents.DriverData.Error;
						CLLibPackage.DriverEvents.DriverData.clearError();
					}
					// The status goes into the caller's context, while the value returned below is
					// a new, empty Context.
					context.Answer = new CLIntegerLiteral(status);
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
			return new Context("");
		}
	}
}
