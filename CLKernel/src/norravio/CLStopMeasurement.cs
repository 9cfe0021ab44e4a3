using System;

namespace coach.CLKernel.norravio
{
	/// <summary>
	/// Summary description for CLStopMeasurement.
	/// </summary>
	public class CLStopMeasurement : coach.CLKernel.CLLibOperator
	{
		public CLStopMeasurement() : base()
		{
		}

		public override String GetString(LangContext lang)
		{
			return "stopMeasurement";
		}

		public override coach.CLKernel.Context Call(coach.CLKernel.Context context, String name, coach.CLKernel.CLExpressionSeq argumentValues, coach.CLKernel.Context argContext)
		{
			// With no driver, it fails before any event is built.
			if(CLLibPackage.Driver == null)
			{
				throw new BoxDriverException();
			}
			try
			{
				PelroLin.VEvent ev = new PelroLin.VEvent();
				ev.Name = "ButtonEvent";		// Must be this name!
				PelroLin.VVariable button = new PelroLin.VVariable();
				button.Name = "Button";
				button.Value = "Stop";
				ev.PutParameter(0, button);
				CLLibPackage.Driver.UpdateEvent(ev);
				// Stays -1000 when no DriverEvents is registered.
				int code = -1000;

				// Last error code cached in Driver callbacks (if available).
				if(CLLibPackage.DriverEvents != null)
				{
					// Reading clears the stored code, so the next stop reports only errors raised
					// after this one; both under the lock that the driver's callbacks write under.
					lock (CLLibPackage.DriverEvents.DriverData)
					{
						code = CLLibPackage.DriverEvents.DriverData.Error;
						CLLibPackage.DriverEvents.DriverData.clearError();
					}
				}

				context.Answer = new CLIntegerLiteral(code);
			}
			catch (InvalidCastException e)
			{
				throw new BoxDriverException();
			}
			catch(System.Exception e)
			{
				// Every failure, including COM errors, surfaces as BoxDriverException.
				throw new BoxDriverException();
			}
			return new coach.CLKernel.Context("");
		}
	}
}
