/*
 * Abstract assignment base: subclasses must supply execution, and it prints as the left side, the
 * language's value-assignment operator, then the right side.
 */
using System;
namespace coach.CLKernel
{
	
	[Serializable]
	public abstract class CLValueAssignment:CLAssignment
	{
		protected internal abstract override Context Execute(Context context);
		public override System.String GetString(LangContext lang)
		{
			return mLeftHandSide.GetString(lang) + lang.Get("VALUE_ASSIGN_OP") + mRightHandSide.GetString(lang);
		}
	}
}
