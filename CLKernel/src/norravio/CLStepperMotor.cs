namespace coach.CLKernel.norravio
{
	using ArrayList = System.Collections.ArrayList;
	using IEnumerator = System.Collections.IEnumerator;
	using System;
	using System.Collections;
	using coach.CLKernel;
	using Wait = coach.CLKernel.utilities.CLWait;

	/// <summary>  Move the stepper motor. </summary>
	public class CLStepperMotor : coach.CLKernel.CLLibOperator
	{
		// constructors
		public CLStepperMotor(): base()
		{
		}
		/// <summary>  Returns a string describing this object. </summary>
		/// <param name="lang">The coach language (unused).
		/// </param>
		/// <returns> A string describing this object.
		/// </returns>
		public override System.String GetString(LangContext lang)
		{
			return "stepperMotor";
		}
		/// <summary>  Process a function call.
		/// </summary>
		/// <param name="context">The context.
		/// </param>
		/// <param name="name">The operator name.
		/// </param>
		/// <param name="argumentValues">The argument value list.
		/// </param>
		/// <param name="argContext">The argument context (unused).
		/// </param>
		/// <returns> an empty context
		/// </returns>
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			// Without a box driver nothing is attempted.
			if (CLLibPackage.Driver == null)
			{
				throw new coach.CLKernel.BoxDriverException();
			}
			try
			{
				System.Collections.ArrayList parameters = argumentValues.Expressions;
				if (parameters.Count > 0)
				{
					// The first argument gives the step count, and its sign gives the direction.
					// The optional second argument is a delay per state, scaled by 1000 for
					// Wait.delay.
					int steps = ((CLIntegerLiteral) parameters[0]).Integer.IntValue();
					double delay = 0;
					if (parameters.Count > 1)
					{
						delay = ((CLFloatLiteral) parameters[1]).Float;
					}
					// step wave
					long count = 0;
					// Runs |steps| + 1 passes. The extra last pass switches every output off.
					// Every state written is followed by the delay.
					for (int j = 0; j <= System.Math.Abs(steps); j++)
					{
						short[] outState = new short[4];
						if (j < System.Math.Abs(steps))
						{
							// north
							if (steps > 0)
							{
								// Forward steps switch on one output, number count & 3. For count
								// 1 to 4 that is outputs 1, 2, 3, 0.
								count++;
								for (short i = 0; i < 4; i++)
								{
									outState[i] = (short) ((count & 3) == i?1:0);
								}
							}
							else
							{
								// south
								count--;
								for (short i = 0; i < 4; i++)
								{
									outState[i] = (short) ((((count & 3) == i?1:0) 
																	| (((count - 1) & 3) == i?1:0)));
								}
							}
						}
						else
						{
							// end wave
							for (short i = 0; i < 4; i++)
							{
								outState[i] = 0;
							}
						}
						CLLibPackage.Driver.SetStates(outState);
						Wait.delay((long) (delay * 1000));
					}
					// With no event source the answer is this fixed negative code. Otherwise the
					// driver's last error is returned and cleared.
					int errorCode = 0 - 0x000003ed;
					if (!(CLLibPackage.DriverEvents == null))
					{
						errorCode = CLLibPackage.DriverEvents.DriverData.Error;
						CLLibPackage.DriverEvents.DriverData.clearError();
					}
					context.Answer = new CLIntegerLiteral(errorCode);
				}
				else
				{
					throw new coach.CLKernel.BoxDriverException();
				}
			}
			catch (System.InvalidCastException)
			{
				throw new coach.CLKernel.BoxDriverException();
			}
			catch (coach.CLKernel.BoxDriverException)
			{
				throw new coach.CLKernel.BoxDriverException();
			}
			catch (System.Exception)
			{
				throw new coach.CLKernel.BoxDriverException();
			}
			return new Context("");
		}
	}
}
