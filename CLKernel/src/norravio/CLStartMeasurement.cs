/*
 * startMeasurement(samples, sampleTime) sets up a time-based measurement on the driver and presses
 * Run by sending a ButtonEvent. The answer is the driver's error code. It needs exactly two
 * arguments: an integer literal, then a number value. Every failure inside, including a wrong
 * argument count or type, is rethrown as a plain BoxDriverException.
 */
using System;
using PelroLin;
using System.Collections;
using coach.CLKernel;
using coach.CLKernel.math;

namespace coach.CLKernel.norravio
{

	public class CLStartMeasurement:CLLibOperator
	{
		public CLStartMeasurement()
		{
		}
		public override System.String GetString(LangContext lang)
		{
			return "startMeasurement";
		}
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			if (CLLibPackage.Driver == null)
				throw new BoxDriverException();
			try
			{
				ArrayList Args = argumentValues.Expressions;
				if (Args.Count == 2)
				{
					CLIntegerLiteral nrSamples = (CLIntegerLiteral) Args[0];
					int sampleCount = (nrSamples.Integer).IntValue();
					double sampleTime = 1.0;
					CLExpression sampleTimeArgument = (CLExpression) Args[1];
					if (sampleTimeArgument is CLNumberValue)
					{
						// The sample time is converted to a double from whatever numeric form the
						// argument holds.
						sampleTime = CLNumberValue.GetNumber((CLNumberValue) sampleTimeArgument).ToDouble(new System.Globalization.NumberFormatInfo());
					}
					else
						throw new BoxDriverException("Invalid argument of " + this.ToString());

					VMeasurementSettings settings = new VMeasurementSettingsClass();
					settings.Kind     = "TimeBased";
					settings.NrSamples= sampleCount;
					settings.SampleTime= sampleTime;
					// Total time is samples × sample time; for example 100 samples at 0.1 gives
					// 10.
					settings.TotalTime= sampleCount*sampleTime;
					CLLibPackage.Driver.SetMeasurementSettings(settings);
					VEvent evt = new VEventClass();
					evt.Name  = "ButtonEvent";
					VVariable button = new VVariableClass();
					button.Name    = "Button";
					button.Value   = "Run";
					evt.PutParameter(0 , button);
					// The settings are sent before the Run event so the measurement starts with
					// them.
					CLLibPackage.Driver.UpdateEvent(evt);
					// -1000 remains the answer when there is no event source to read an error
					// from.
					int ErrorCode = -1000;
					if (CLLibPackage.DriverEvents != null)
					{
						ErrorCode = CLLibPackage.DriverEvents.DriverData.Error;
						// The error is cleared after it is read, so a later call does not report
						// it again.
						CLLibPackage.DriverEvents.DriverData.clearError();
					}
					context.Answer = new CLIntegerLiteral(ErrorCode);
				}
				else
				{
					throw new BoxDriverException();
				}
			}
			catch (InvalidCastException)
			{
				throw new BoxDriverException();
			}
			catch (Exception)
			{
				throw new BoxDriverException();
			}
			return new Context("");
		}
	}
}
