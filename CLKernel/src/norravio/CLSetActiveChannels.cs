/*
 * Library operator that registers a driver connection for each listed channel with the given
 * sensor kind, then answers with the driver's error status. Any failure ends as
 * BoxDriverException.
 */
using System;
using System.Collections;
using System.Diagnostics;

namespace coach.CLKernel.norravio
{
	/// <summary> Implements setActiveChannels method inside ServiceRM
	/// </summary>
	public class CLSetActiveChannels : CLLibOperator
	{

		/// <summary>
		/// Indexed by the sensor kind number, so kind 2 picks "analog10"; a kind outside 0 to 4
		/// throws and ends as BoxDriverException.
		/// </summary>
		private String[] mSensorKindString = {"",
												"analog5",
												"analog10",
												"digital",
												"sonic"};


		public CLSetActiveChannels()
		{}
		
		public override string GetString(LangContext lang)
		{
			return "setActiveChannels";
		}

		public override Context Call(Context context, System.String name,
										CLExpressionSeq argumentValues, Context argContext)
		{
			PelroLin.VConnection connection;
    
			if (CLLibPackage.Driver == null)
				throw new BoxDriverException();
			
			try
			{
				/* Get argument list. */
				ArrayList arguments = argumentValues.Expressions;
				
				/* Process arguments. */
				if (arguments.Count == 2)
				{	/* Process arguments. */
					// The first argument lists channel numbers and the second lists sensor kinds;
					// they are paired by position, so the kind list must be at least as long as
					// the channel list.
					CLAggregate channelList = (CLAggregate) arguments[0];
					ArrayList channels = channelList.Sequence.Expressions;
					CLAggregate kindList = (CLAggregate) arguments[1];
					ArrayList kinds = kindList.Sequence.Expressions;


					for (int i = 0; i < channels.Count; i++)
					{
						int channel = ((CLIntegerLiteral) channels[i]).Integer.IntValue();
						int sensorKind = ((CLIntegerLiteral) kinds[i]).Integer.IntValue();

		
						connection = new PelroLin.VConnectionClass();
						// For channel 3 the connection is named CO_3 and uses channel CH_3.
						connection.Name = "CO_" + channel; 
						connection.ChannelName = "CH_" + channel;
						connection.IgnoreCalibration = 1;

						PelroLin.VSenAct senAct = new PelroLin.VSenActClass();
						PelroLin.VPhysicalSenAct physicalSenAct = new PelroLin.VPhysicalSenActClass();
						physicalSenAct.HWInterfaceType = mSensorKindString[sensorKind];
						PelroLin.VPinMode pinMode = new PelroLin.VPinModeClass();		// pin 0
						// A single pin mode is attached at pin 0, and a new variable serves as its
						// signal.
						physicalSenAct.PutPin(0, pinMode);
						PelroLin.VVariable variable = new PelroLin.VVariableClass();
						pinMode.Signal = variable;
		
						senAct.PhysicalSenAct = physicalSenAct;
						connection.SenAct = senAct;

						
						// Channel numbers start at 1 while driver slots start at 0, so channel 3
						// goes to slot 2.
						CLLibPackage.Driver.AddConnection((short)(channel-1), connection);
					}
					// Return method execution status.
					int status = -1000;
					if (CLLibPackage.DriverEvents != null)
					{
						status = CLLibPackage.DriverEvents.DriverData.Error;
						CLLibPackage.DriverEvents.DriverData.clearError();
					}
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
