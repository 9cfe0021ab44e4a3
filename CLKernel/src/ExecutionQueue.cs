/*
 * A worker thread that runs statements, each with its own context, from a first-in first-out list.
 * PutStatement appends and signals, while Run takes the oldest entry and either executes it on
 * this thread (SERIAL) or starts an ExecutionThread for it (PARALLEL). A KernelException caught
 * here goes to the root context's coach client, or is printed and kept as LastException when there
 * is no client.
 */
using System;
using System.Collections;
using coach.CLKernel.coachlang;

namespace coach.CLKernel
{
	public class ExecutionQueue:KernelThread
	{
		virtual public System.Collections.ArrayList StatementList
		{
			get
			{
				return mStatementList;
			}
			set
			{
				mStatementList = value;
			}
		}
		virtual public int ExecMode
		{
			get
			{
				return mExecMode;
			}
			set
			{
				mExecMode = value;
			}
		}
		virtual public KernelException LastException
		{
			get
			{
				lock (this)
				{
					return this.mLastException;
				}
			}
		}
		private System.Collections.ArrayList mStatementList = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		private int mExecMode = SERIAL;
		
		private KernelException mLastException = null;


		/// <summary> Serial execution flag.</summary>
		public static int SERIAL = 0;
		
		/// <summary> Parallel execution flag.</summary>
		public static int PARALLEL = 1;


		public ExecutionQueue()
		{
		}
		
		public ExecutionQueue(int priority, int execMode)
		{
			 // The integer is cast straight to ThreadPriority, so callers pass values in that
			 // enum's numbering.
			 Priority = (System.Threading.ThreadPriority) priority;
			 ExecMode = execMode;
		}
		
		public  void  PutStatement(Context context, CLStatement s)
		{
			ExecutionElement elem = new ExecutionElement(context, s);			
			lock (mStatementList.SyncRoot)
			{
				mStatementList.Add(elem);				
				// Passing 100 pending entries only prints a warning; the statement is still
				// queued.
				if (mStatementList.Count > 100)
				{
					System.Console.Out.WriteLine("Warning: Execution queue overflow!");
				}
				// Wakes Run from its wait for work; a running statement is not disturbed.
				System.Threading.Monitor.Pulse(mStatementList.SyncRoot);
			}
		}
		
		public override void  Run()
		{
			while (true)
			{
				ExecutionElement elem = null;
				
				lock (mStatementList.SyncRoot)
				{
					if (mStatementList.Count > 0)
					{
						elem = (ExecutionElement) mStatementList[0];
						mStatementList.RemoveAt(0);
					}
					else
					{
						// Waits until PutStatement pulses SyncRoot with new work.
						System.Threading.Monitor.Wait(mStatementList.SyncRoot);
					}
				}
				// The statement runs outside the lock, so PutStatement can keep adding while it
				// executes. A wake-up with an empty list leaves elem null and the loop checks
				// again.
				if (elem != null)
				{
					CLStatement s = elem.Statement;
					Context context = elem.ExecutionContext;
					try
					{
						if (mExecMode == ExecutionQueue.SERIAL)
						{
							s.execute(context);
						}
						else
						{
							new ExecutionThread(context, s).Start();
						}
					}
					catch (KernelException e)
					{
						if (context.Kernel.RootContext.CoachClient != null)
						{
							context.Kernel.RootContext.CoachClient.ThrowRuntimeException(e);
						}
						else
						{
							System.Console.Out.WriteLine(e.Message);
							lock (this)
							{
								mLastException = e;
							}
						}
						
					}
				}
			}
		}
	}
}
