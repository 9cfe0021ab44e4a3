using System;
using System.Runtime.InteropServices;
using PelroLin;	//Norravio automation object

namespace coach.CLKernel.norravio
{
	/// <summary>
	/// This is the place here all the data that CLKernel needs will be saved
	/// It is thread safe
	/// </summary>
	public class DriverEvents
	{
		/// <summary>
		/// Virtual or other functions will have to use "DriverData"
		/// </summary>
		public virtual DriverData DriverData
		{
			get
			{
				return mData;
			}
		}
		/// <summary>
		/// This is container for driver data
		/// </summary>
		private DriverData mData = new DriverData();

		public DriverEvents()
		{
		}

		public DriverEvents( DriverData data )
		{
			mData = data;
		}

		/// <summary>
		/// Runs entirely under the lock on mData, so readers that lock the same object never see a
		/// half-applied data set.
		/// </summary>
		public virtual void OnData ( VDataSet data ) 
		{
			// Get the total channel count
				
			lock(mData)
			{
				// Get the total channel count
				try
				{
					short variableCount = data.GetNumberVariables();
					if (variableCount == 0 )
						return;
						
					// Get the variable objects
					IVVariable[] vars = new IVVariable[variableCount];
					short n;
					for(n=0;n<variableCount;++n)
						vars[n] = data.GetVariable(n);

					int [] channels = new int[variableCount];
                    for (int i = 0; i < variableCount; ++i)
                    {
                        String name = vars[i].Name;
                        // The channel number is the name's text from the fourth character on:
                        // three characters followed by "4" give channel 4. If parsing fails, the
                        // outer catch drops the whole data set.
                        String channelText = name.Substring(3, name.Length - 3);
                        int channel = Int32.Parse(channelText);
                        // Channel 0 is stored as channel 1.
                        if (channel == 0)
                            channels[i] = 1;
                        else
                            channels[i] = channel; 
                    }
										
					// Get the data objects
					float[] levels = new float[variableCount];

					//Get the number of data points in a channel (Note: All channels recorded simultaneously so they all have same number of data points)
					int pointCount = vars[0].GetNumberValues();

					// Assign the data objects to a simple array
					for( n=0;n<pointCount;++n)
					{
						for(int j=0;j<variableCount;++j)
						{
							levels[j] = vars[j].GetFloatValue(n);
						}
						
						try
						{
							// One call per sample point, each with that point's row of levels. A
							// KernelException skips only that point.
							mData.SetChannelLevels(channels, levels);
  						}
						catch (KernelException e)
						{
							Console.Out.WriteLine( "Data error" );
						}
					}						
				}	
				catch( System.Exception e )
				{
					Console.Out.WriteLine( "COM exception: " + e.Message );
				}
			}	
		}
      
		public virtual void OnConditionEvent(VEvent ev)
		{
			//Step 1: Get event name to determine type
			String eventName = ev.Name;
			
			lock(mData)
			{
				try
				{
					// Names other than "Run" and "Stop" leave the run state unchanged.
					if(eventName.Equals("Run"))
					{
						mData.SetRunState(1);
					}
					else if(eventName.Equals("Stop"))
					{
						mData.SetRunState(0);
					}
				}
				catch (KernelException e)
				{
					Console.Out.WriteLine( "Condition error" );
				}
			}
		}
		
		public virtual void OnObjectChange(String _type, String _subtype, System.Object obj)
		{
			 Console.Out.WriteLine("Callback for ObjectChange!");
			//not used
		}
		public virtual void OnHardwareEvent(VEvent ev)
		{
			//not used
			Console.Out.WriteLine("Callback for HardwareEvent!");
		}

		public virtual void OnError(int error)
		{
			lock(mData)
			{
				// Kept until read; CLStopMeasurement reads this value and then clears it.
				mData.Error = error;
			}
		}
	}
}
