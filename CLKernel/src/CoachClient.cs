/*
 * Bridges the kernel to COM listeners through events. Subscribing registers the root context with
 * a filter of variable names and lets the client see program position. SaveData sends the filtered
 * "Global" values as one row of doubles. Set, Reset and Level round their double arguments to
 * integers and pass them on to the dispatch handlers. GetVariables parses a program and trims it
 * back on parse errors, then type-checks it in a temporary context and lists the variable names.
 * CompileAndRun builds an MSIL type and calls its Execute method with this client.
 */
using System;
using System.Collections;

namespace coach.CLKernel
{

	/// <remarks>
	/// Although this class is public, external client should not access this class directly. They should
	/// access through the KernelClient or the KernelInterface interface
	/// </remarks>
	[System.Runtime.InteropServices.Guid("C8E71AE2-D788-477e-8C34-D768BC277AE3")]
	[System.Runtime.InteropServices.ComVisible(true)]
	[System.Runtime.InteropServices.ClassInterface(System.Runtime.InteropServices.ClassInterfaceType.None)]
	[System.Runtime.InteropServices.ComSourceInterfaces(typeof(ICoachEvents))]
	public class CoachClient
		: KernelClient, CoachKernelConnection
	{

		/// <summary>
		/// Set only by Subscribe. When false, UpdateProgramPosition raises no events.
		/// </summary>
		private bool mMonitorProgramPosition = false;

		#region Events		
		public event DataRowChanged OnDataRowChanged;
		public event SetLeftPos OnSetLeftPos;
		public event SetRightPos OnSetRightPos;

		public event Run OnRun;
		public event Stop OnStop;
		public event RuntimeException OnRuntimeException;

		public event DispatchCallSet1 OnDispatchCallSet1;
		public event DispatchCallSet2 OnDispatchCallSet2;
		public event DispatchCallReset1 OnDispatchCallReset1;
		public event DispatchCallReset2 OnDispatchCallReset2;
		public event DispatchCallLevel OnDispatchCallLevel;
		#endregion


		#region Delegates
		public delegate void DataRowChanged(double[] data);
		public delegate void SetLeftPos(int pos);
		public delegate void SetRightPos(int pos);

		public delegate void Run();
		public delegate void Stop();

		public delegate void RuntimeException(string msg);

		public delegate void DispatchCallSet1(int bit);
		public delegate void DispatchCallSet2(int bit1, int bit2);
		public delegate void DispatchCallReset1(int bit);
		public delegate void DispatchCallReset2(int bit1, int bit2);
		/// <summary>
		/// The out parameter lets the handler send back the level of the channel.
		/// </summary>
		public delegate void DispatchCallLevel(int ch, out double val);
		#endregion


		public CoachClient() : base()
		{
		}

		public CoachClient(Kernel kernel) : base(kernel)
		{
		}

		public override void  UpdateVariable(System.String contextName, Variable var)
		{
		}

		public override void Update(SupportClass.Observable o, System.Object arg)
		{
		}

		// reports the program position to listeners
		public virtual void UpdateProgramPosition(ProgramPosition progPos)
		{
			if (mMonitorProgramPosition)
			{
				if (OnSetLeftPos != null)
					OnSetLeftPos(progPos.LeftPosition);
				if (OnSetRightPos != null)
					OnSetRightPos(progPos.RightPosition);
			}
		}

		// returns list of all variables in a program
		public virtual System.Collections.ArrayList GetVariables(System.String progstr)
		{
			Kernel k = this.Kernel;
			CLProgram prog = null;
			try
			{
				prog = k.Parse(progstr);
			}
			catch (ParseException e)
			{
				// The program is cut at the error position and parsed again. After each failure it
				// steps back one character. For example, an error at 12 tries the first 12
				// characters, then 11, and so on down to 1.
				int parseErrorPosition = e.ErrorPosition;
				while (parseErrorPosition > 0 && parseErrorPosition <= progstr.Length)
				{
					try
					{
						progstr = progstr.Substring(0, parseErrorPosition);
						prog = k.Parse(progstr);
						break;
					}
					catch (ParseException exc)
					{
						prog = null;
						--parseErrorPosition;
					}
				}
			}
			
			// prog stays null when every retry failed, or when the first error position was 0 or
			// past the end; both cases throw.
			if(prog != null)
			{
				// The lang and utilities packages are imported so library names resolve during
				// type evaluation.
				Context context = new Context(k, "tmp");
				context.Import("lang", "coach.CLKernel.lang.CLLibPackage");
				context.Import("utilities", "coach.CLKernel.utilities.CLLibPackage");
				try
				{
					prog.TypeEvaluate(context);
				}
				catch (TypeCheckingException typeCheckException)
				{
					// A type error gives an empty list instead of an exception.
					return new System.Collections.ArrayList();
				}
				// The names are the keys of the context's variable table, so their order follows
				// Hashtable enumeration.
				System.Collections.Hashtable varHashtable = context.Variables;
				System.Collections.IEnumerator varListIterator = varHashtable.Keys.GetEnumerator();
				System.Collections.ArrayList varList = new System.Collections.ArrayList();
				while (varListIterator.MoveNext())
				{
					varList.Add(varListIterator.Current);
				}
				return varList;
			}
			else
			{
				throw new KernelException("Program invalid!");
			}
		}

		// Typechecks a statement
		public void  TypeCheck(System.String statement)
		{
			this.Kernel.TypeCheck(statement);
		}

		// compiles and runs a program
		public void  CompileAndRun(System.String progstr)
		{
			// The second argument is passed as an empty string. The generated type's Execute
			// receives this client as its only argument.
			System.Type t = this.Kernel.GenerateMSIL(new MSILGenerateSet(), "", progstr);
			System.Reflection.MethodInfo execMethod = t.GetMethod("Execute");
			execMethod.Invoke(t, new System.Object[]{this});
		}

		// passes current program data to listeners
		public virtual void  SaveData()
		{
			if (OnDataRowChanged != null)
			{
				// Values are read in the order of the "Global" filter. With no filter registered,
				// no row is raised.
				System.Collections.ArrayList sourcestatelist = (System.Collections.ArrayList) SubscriptionFilters["\"Global\""];
				if (sourcestatelist != null)
				{
					int numvar = sourcestatelist.Count;
					double[] varray = new double[numvar];
					for (int i = 0; i < numvar; i++)
					{
						varray[i] = GetVariableFloatValue((string)sourcestatelist[i]);
					}
					OnDataRowChanged(varray);
				}
			}
		}

		// passes data array to listeners, used with CollectData
		public void SaveData(double[] dataArray)
		{
			if (OnDataRowChanged != null)
				OnDataRowChanged(dataArray);
		}

		// Dispatches one channel for CollectData
		public void  Set(double bit)
		{
			// Adding 0.5 and then truncating rounds to the nearest integer for non-negative input:
			// 2.6 gives 3 and 2.4 gives 2. Truncation goes toward zero, so -0.7 gives 0.
			int realBit = (int) (bit + 0.5);
			if (OnDispatchCallSet1 != null)
			{
				OnDispatchCallSet1(realBit);
			}
		}

		// Dispatches two channels for CollectData
		public void  Set(double bit1, double bit2)
		{
			int realBit1 = (int) (bit1 + 0.5);
			int realBit2 = (int) (bit2 + 0.5);
			if (OnDispatchCallSet2 != null)
			{
				OnDispatchCallSet2(realBit1, realBit2);
			}
		}

		// Resets one channel for CollectData
		public void  Reset(double bit)
		{
			int realBit = (int) (bit + 0.5);
			if (OnDispatchCallReset1 != null)
			{
				OnDispatchCallReset1(realBit);
			}
		}

		// Resets two channels for CollectData
		public void  Reset(double bit1, double bit2)
		{
			int realBit1 = (int) (bit1 + 0.5);
			int realBit2 = (int) (bit2 + 0.5);
			if (OnDispatchCallReset2 != null)
			{
				OnDispatchCallReset2(realBit1, realBit2);
			}
		}

		// Checks the current state of a channel for CollectData
		public double Level(double ch)
		{
			int channel = (int) (ch + 0.5);
			// Returns 0.0 when no handler is attached.
			double val = 0.0;
			if (OnDispatchCallLevel != null)
			{
				OnDispatchCallLevel(channel, out val);
			}
			return val;
		}

		// program has started
		public virtual void  ProgramStart()
		{
			if (OnRun != null)
			{
				OnRun();
			}
		}

		// program has completed
		public virtual void  ProgramStop()
		{
			if (OnStop != null)
			{
				OnStop();
			}
		}

		// subscribes a context (root context) and its variables with identifiers
		// in filter to this, it also allows client to monitor program position
		public override void SubscribeToContext(Context context, System.Collections.ArrayList filter)
		{
			// Keyed by context name, so a later subscription of the same name replaces the earlier
			// one. A null filter leaves any existing filter in place.
			SubscribedContexts[context.Name] = context;
			if (filter != null)
				SubscriptionFilters[context.Name] = filter;
			// Lets the context report back to this client.
			context.CoachClient = this;
		}
		
		public override void Subscribe(ArrayList filter)
		{
			Subscribe(filter, false);
		}

		public virtual void  Subscribe(System.Collections.ArrayList filter, bool monitorProgramPosition)
		{
			// Without a kernel, only the position-monitoring flag changes.
			if (this.Kernel != null)
				SubscribeToContext(this.Kernel.RootContext, filter);
			mMonitorProgramPosition = monitorProgramPosition;
		}
		
		// throws a runtime exception
		public void  ThrowRuntimeException(System.Exception e)
		{
			// Listeners receive only the exception's message.
			if (OnRuntimeException != null)
				OnRuntimeException(e.Message);
		}
	}
}
