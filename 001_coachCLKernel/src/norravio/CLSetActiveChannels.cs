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
		/// Indexed by the sensor-kind number from the second argument. Valid kinds are 0 to 4, and
		/// kind 0 gives an empty interface type.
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

		/// <summary>
		/// Expects two aggregates of integers paired by position: channel numbers and sensor kinds.
		/// The second must be at least as long as the first.
		/// </summary>
		public override Context Call(Context context, System.String name,
										CLExpressionSeq argumentValues, Context argContext)
		{
			PelroLin.VConnection mConnection;
    
			// A missing driver is reported before any argument is read.
			if (CLLibPackage.Driver == null)
				throw new BoxDriverException();
			
			try
			{
				/* Get argument list. */
				ArrayList argumentValueVector = (ArrayList) argumentValues.Expressions;
				
				/* Process arguments. */
				if (argumentValueVector.Count == 2)
				{	/* Process arguments. */
					CLAggregate arg1 = (CLAggregate) argumentValueVector[0];
					ArrayList arg1Vector = (ArrayList) arg1.Sequence.Expressions;
					CLAggregate arg2 = (CLAggregate) argumentValueVector[1];
					ArrayList arg2Vector = (ArrayList) arg2.Sequence.Expressions;


					for (int i = 0; i < arg1Vector.Count; i++)
					{
						int iChannel = ((CLIntegerLiteral) arg1Vector[i]).Integer.IntValue();
						int iSenAct = ((CLIntegerLiteral) arg2Vector[i]).Integer.IntValue();

		
						mConnection = new PelroLin.VConnectionClass();
						// Channel 3 gives connection CO_3 on channel CH_3.
						mConnection.Name = "CO_" + iChannel; 
						mConnection.ChannelName = "CH_" + iChannel;
						mConnection.IgnoreCalibration = 1;

						PelroLin.VSenAct mSenAct = new PelroLin.VSenActClass();
						PelroLin.VPhysicalSenAct mPhysicalSenAct = new PelroLin.VPhysicalSenActClass();
						mPhysicalSenAct.HWInterfaceType = mSensorKindString[iSenAct];
						PelroLin.VPinMode mPinMode = new PelroLin.VPinModeClass();		// pin 0
						mPhysicalSenAct.PutPin(0, mPinMode);
						PelroLin.VVariable mVariable = new PelroLin.VVariableClass();
						mPinMode.Signal = mVariable;
		
						mSenAct.PhysicalSenAct = mPhysicalSenAct;
						mConnection.SenAct = mSenAct;

						
						// Script channels count from 1 and driver slots from 0, so channel 3 goes
						// to slot 2.
						CLLibPackage.Driver.AddConnection((short)(iChannel-1), mConnection);
					}
					// Return method execution status.
					int sts = -1000;
					// Returns -1000 when there is no events object. Otherwise it returns the
					// driver's error and clears it, so the next call reports only its own status.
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
