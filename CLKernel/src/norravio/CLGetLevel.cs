/*
 * getLevel(channel) looks up the level recorded for a channel in the driver's event data and
 * answers it as a float. Without a driver it throws BoxDriverException, and with no arguments it
 * throws KernelException. If the event data, the level data or the channel is missing, the answer
 * is 0.0.
 */
using System;
using PelroLin;
using System.Collections;
using coach.CLKernel;
using coach.CLKernel.math;

namespace coach.CLKernel.norravio
{

	public class CLGetLevel:CLLibOperator
	{
		public CLGetLevel()
		{
		}
		public override System.String GetString(LangContext lang)
		{
			return "getLevel";
		}
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			if (CLLibPackage.Driver == null)
			{
				throw new BoxDriverException();
			}
			ArrayList Args = argumentValues.Expressions;
			if (Args.Count > 0)
			{
				// The first argument must already be an integer literal; any other expression
				// makes this cast throw InvalidCastException.
				int channel = ((CLIntegerLiteral) Args[0]).Integer.IntValue();
				float val = 0.0f;
				if (CLLibPackage.DriverEvents != null)
				{
					Level level = CLLibPackage.DriverEvents.DriverData.Level;
					if (level != null)
					{
						for (int i = 0; i < level.mChannel.Length; i++)
						{
							// The loop does not stop at the first match, so if a channel is listed
							// twice the later entry's level is used.
							if (level.mChannel[i] == channel)
								val = level.mLevel[i];
						}
					}
				}
				context.Answer = new CLFloatLiteral(val);
			}
			else
				throw new KernelException("Channel not specified in " + this.ToString());
			return new Context("");
		}
	}
}
