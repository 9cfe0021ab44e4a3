/*
 * Function record for IL output. Its body is an MSILCode built from the type context, and it
 * carries a settable MethodBuilder.
 */
using System.Reflection.Emit;

namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for MSILFunction.
	/// </summary>
	public class MSILFunction : EPLFunction
	{
		MethodBuilder		mBuilder;
		public MSILFunction(Context typeContext)
		{
			Body = new MSILCode(typeContext);
		}

		public virtual MethodBuilder Builder
		{
			get
			{
				return mBuilder;
			}
			set
			{
				mBuilder = value;
			}
		}

	}
}
