using System;

namespace coach.CLKernel
{
	/// <summary>
	/// The imaginary unit i, the complex number 0+1i.
	/// </summary>
	[Serializable]
	public class ComplexI : ComplexNumber
	{
		public ComplexI() : base(new BigInteger(0), new BigInteger(1))
		{
		}

		/// <summary>
		/// "i", the name every complex number prints its imaginary unit with.
		/// </summary>
		public override String ToString()
		{
			return "i";
		}
	}
}
