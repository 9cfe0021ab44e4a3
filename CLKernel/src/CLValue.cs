using System;
using System.Collections;

namespace coach.CLKernel
{
	/// <summary>
	/// Base of the value expressions: literals, numbers and constants. A value has the type it
	/// carries in Type and depends on nothing.
	/// </summary>
	[Serializable]
	public abstract class CLValue : CLExpression
	{
		public override CLType TypeEvaluate(Context context)
		{
			return Type;
		}

		public override ArrayList dependencies()
		{
			return ArrayList.Synchronized(new ArrayList(10));
		}
	}
}
