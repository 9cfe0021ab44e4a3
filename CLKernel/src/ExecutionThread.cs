/*
 * Runs one statement against one context on a kernel thread. Set both before calling Run; if
 * either is null, nothing executes. Abort is reached only when execution ends without a
 * KernelException. Such an exception is written to the console and not rethrown.
 */
using System;
namespace coach.CLKernel
{
	public class ExecutionThread:KernelThread
	{
		/* Fields */
		private CLStatement mStatement;
		private Context mContext;
		/* End Fields */
		public virtual CLStatement Statement
		{
			get
			{
				return mStatement;
			}
			
			set
			{
				mStatement = value;
			}
			
		}
		public virtual Context Context
		{
			get
			{
				return mContext;
			}
			
			set
			{
				mContext = value;
			}
			
		}
		public ExecutionThread()
		{
		}
		public ExecutionThread(Context context, CLStatement st)
		{
			Statement = st;
			this.Context = context;
		}
		override public  void  Run()
		{
			try
			{
				if (mStatement != null && mContext != null)
				{
					mStatement.execute(mContext);
				}
				Abort();
			}
			catch (KernelException e)
			{
				System.Console.Out.WriteLine(e.Message);
			}
		}
	}
}
