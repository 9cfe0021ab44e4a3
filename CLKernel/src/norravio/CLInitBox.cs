/*
 * Initialises a box driver from script arguments: a driver name, an optional box name and an
 * optional list of key/value options. It then reports the driver's error code as the answer.
 */
using System;
using System.Collections;

namespace coach.CLKernel.norravio
{
	
	/// <summary> Title: CLInitBox
	/// 
	/// </summary>
	
	public class CLInitBox:CLLibOperator
	{
		
		public CLInitBox()
		{
		}
		
		// This function returns the string representation of the element
		public override System.String GetString(LangContext lang)
		{
			return "initBox";
		}

		// This is your working evaluation function
		public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
		{
			
			ArrayList args = argumentValues.Expressions;
			
			
			if (args.Count > 0)
			{
				// Only a string literal first argument does anything; any other type skips
				// initialisation and just returns the error code.
				CLExpression driverArgument = (CLExpression) args[0];
				
				if (driverArgument is CLStringLiteral)
				{
					System.String driverName = CLStringLiteral.UnQuote(((CLStringLiteral) driverArgument).ToString());
					
					try
					{
						
						PelroLin.IVBoxDriver theDriver = null;
						
						// CoachLab is the one driver name recognised; any other name reaches the
						// not-found throw below.
						if (driverName == "CoachLab")
						{
                            theDriver = new PelroLin.CoachLabDriverClass();
						}
						
						
						if (theDriver != null)
						{
							// The driver is stored in CLLibPackage before Init is called on it.
							CLLibPackage.Driver = theDriver;
							
							// create a Box object
							
							
							PelroLin.VBox theVBox = new PelroLin.VBoxClass();
							
							System.String boxName = "";
							
							if (args.Count > 1)
							{
								CLExpression boxArgument = (CLExpression) args[1];
								
								if (boxArgument is CLStringLiteral)
								{
									
									boxName = CLStringLiteral.UnQuote(((CLStringLiteral) boxArgument).ToString());
									
									theVBox.Name = boxName;
									
									// Options are read only when a box name string was given.
									if (args.Count > 2)
									{
										CLExpression optionsArgument = (CLExpression) args[2];
										
										
										if (optionsArgument is CLAggregate && ((CLAggregate) optionsArgument).Sequence != null && ((CLAggregate) optionsArgument).Sequence.Expressions != null)
										{
											
											ArrayList options = ((CLAggregate) optionsArgument).Sequence.Expressions;
											
											ArrayList theVOptions = new ArrayList();
											
											for (int i = 0; i < options.Count; i++)
											{
												CLObject component = (CLObject) options[i];
												
												// Each option must be an object with a
												// string-literal Key attribute and a Value
												// attribute; a failed cast is caught below and
												// rethrown.
												System.String key = CLStringLiteral.UnQuote(((CLStringLiteral) (component.SelectAttribute(new CLIdentifier("Key")))).ToString());
												System.String val = CLStringLiteral.UnQuote(component.SelectAttribute(new CLIdentifier("Value")).ToString());
												
												// create a VOption
												
												PelroLin.VOption theOption = new PelroLin.VOptionClass();
												
												theOption.Name = key;
												theOption.Value = val;
												
												theVOptions.Add(theOption);
											}
											
											theVBox.Options = theVOptions;
										}
									}
									
								}
								
								
							}

							theDriver.Init(theVBox);
							
							
						}
						else
						{
							throw new BoxDriverException("Driver not found: " + driverName);
						}
					}
					catch (System.Exception ex)
					{
						// Every exception here, including the driver-not-found one, is rewrapped
						// in a BoxDriverException with an empty message.
						throw new BoxDriverException(ex, "");
					}
				}
				
			}
			else
			{
				throw new BoxDriverException("Wrong arguments for " + ToString());
			}
			
			// -1000 is returned when no driver events are registered. Otherwise the pending error
			// is read and then cleared, so the next call starts fresh.
			int errorValue = - 1000;
			
			if (CLLibPackage.DriverEvents != null)
			{
				errorValue = CLLibPackage.DriverEvents.DriverData.Error;
				
				
				CLLibPackage.DriverEvents.DriverData.clearError();
			}
			
			context.Answer = new CLIntegerLiteral(errorValue);
			
			return new Context("");
		}
	}
}
