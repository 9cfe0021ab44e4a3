using System;

namespace coach.CLKernel.lang
{
	/// <summary>
	/// Title:        CLMod
	/// Description:  This class implements the CLMod  
	/// </summary>
	[Serializable]
	public class CLMod : CLBinaryOperator
	{
		public CLMod()
		{
		}
		// This function returns the string representation of the CLMod
		public override System.String GetString(LangContext lang)
		{
			return "mod";
		}
		/// <summary>
		/// C# % truncates toward zero, so the sign follows the dividend: -7 mod 3 gives -1. A zero
		/// divisor throws DivideByZeroException.
		/// </summary>
		public override IConvertible Compute(System.Int64 arg1, System.Int64 arg2)
		{
			return arg1 % arg2;
		}
		public override IConvertible Compute(BigInteger arg1, BigInteger arg2)
		{
			return arg1 % arg2;
		}
		public override IConvertible Compute(System.Double arg1, System.Double arg2)
		{
			return 0.0;
		}
		public override System.Int64[] Compute(System.Int64 arg1Num, System.Int64 arg1Den, System.Int64 arg2Num, System.Int64 arg2Den)
		{
			System.Int64[] r = new System.Int64[2];
			r[0] = 0;
			r[1] = 1;
			return r;
		}
	}
}
