/*
 * Wraps a System.Threading.Thread and adds Suspend and Resume built on an auto-reset event.
 * Suspend blocks the calling thread until another thread calls Resume. A lock guards the waiting
 * flag, so at most one caller waits at a time.
 */
using System;
using System.Threading;

namespace coach.CLKernel
{

	internal class CLThread
	{
		private object thisLock = new Object();
		bool mWaiting;		
		/// <summary>
		/// An auto-reset event lets one waiter through per Set; a Resume that comes before any
		/// Suspend leaves it signalled, so the next Suspend returns at once.
		/// </summary>
		EventWaitHandle mResumeEvent = new AutoResetEvent(false); 

		public CLThread(ThreadStart start)
		{
			threadField = new System.Threading.Thread(start);
		}

		private Thread threadField;
		public Thread Thread
		{
			get {  return threadField;  }
			set { threadField = value; }
		}

		public virtual void Resume()
		{
			lock(thisLock)
			{
				mWaiting = false;
				mResumeEvent.Set();
			}
		}

		public virtual void Suspend()
		{
			bool wait = false;
			lock(thisLock)
			{
				// If a caller is already waiting, this call returns at once instead of blocking
				// too.
				if (!mWaiting)
				{
					mWaiting = true;
					wait = true;
				}
			}
			if (wait)
			{
				// The wait happens outside the lock, so Resume can take the lock and signal.
				mResumeEvent.WaitOne();
			}
		}


		public void Abort()
		{
			threadField.Abort();
		}

		public void Abort(Object stateInfo)
		{
			lock(thisLock)
			{
				threadField.Abort(stateInfo);
			}
		}

		public virtual void Start()
		{
			threadField.Start();
		}

		public virtual void Interrupt()
		{
			threadField.Interrupt();
		}

		public string Name
		{
			get { return threadField.Name; }
			set
			{
				// A thread's name can be set only once, so a later assignment is ignored.
				if (threadField.Name == null)
				{
					threadField.Name = value;
				}
			}
		}

		public System.Threading.ThreadPriority Priority
		{
			get { return threadField.Priority; }
			set { threadField.Priority = value; }
		}

		public bool IsAlive
		{
			get { return threadField.IsAlive; }
		}

		public bool IsBackground
		{
			get { return threadField.IsBackground; }
			set { threadField.IsBackground = value; }
		}

		public void Join()
		{
			threadField.Join();
		}

		public void Join(long MiliSeconds) //Measured in milliseconds
		{
			lock(thisLock)
			{
				// A TimeSpan counts 10,000 ticks per millisecond, so 5 ms becomes 50,000 ticks.
				threadField.Join(new System.TimeSpan(MiliSeconds * TimeSpan.TicksPerMillisecond));
			}
		}

		public void Join(long MiliSeconds, int NanoSeconds)
		{
			lock(thisLock)
			{				
				// One tick is 100 ns, so 5 ms and 250 ns give 50,000 + 2 = 50,002 ticks, and any
				// remainder under 100 ns is dropped.
				threadField.Join(new System.TimeSpan(MiliSeconds * TimeSpan.TicksPerMillisecond + NanoSeconds / 100));
			}
		}
	}
}
