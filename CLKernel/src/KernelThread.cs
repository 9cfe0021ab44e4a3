/*
 * Adds a settable Answer element to SupportClass.ThreadClass for subclasses such as
 * ExecutionQueue.
 */
namespace coach.CLKernel
{
	public class KernelThread: SupportClass.ThreadClass
	{
		private CLElement mAnswer;
		virtual public CLElement Answer
		{
			get
			{
				return mAnswer;
			}
			set
			{
				mAnswer = value;
			}
		}
	}
}
