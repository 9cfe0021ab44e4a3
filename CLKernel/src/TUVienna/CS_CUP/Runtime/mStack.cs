using System;
using System.Collections;

namespace TUVienna.CS_CUP.Runtime
{
	/// <summary>
	/// Summary description for mStack.
	/// </summary>
	public class mStack: Stack
	{
		public mStack(Stack origin): base(origin)
		{
		}

		public Object elementAt(int index)
		{
			// Index 0 is the top of the stack, and every call copies the whole stack.
			return this.ToArray()[index];
		}

	}
}
