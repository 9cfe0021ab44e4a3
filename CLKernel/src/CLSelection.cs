/*
 * Abstract base for references that select something out of a parent reference, which subclasses
 * evaluate and compare.
 */
using System;

namespace coach.CLKernel
{
	[Serializable]
	public abstract class CLSelection:CLObjectReference
	{
		
		protected internal CLObjectReference mParent;
		
		public virtual CLObjectReference Parent
		{
			set
			{
				mParent = value;
			}
			
			get
			{
				return mParent;
			}
			
		}
		
		protected internal abstract override Context Execute(Context context);
		
		public abstract override bool equals(CLExpression exp);
	}
}
