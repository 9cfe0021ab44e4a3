using System;

namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for EPLGenerateException.
	/// </summary>
	[Serializable]
	public class EPLGenerateException : Exception
	{
		public EPLGenerateException()
		{
		}

		/// <summary>
		/// Carries the reason generation failed; binary operators throw it for every call to
		/// GenerateEPL.
		/// </summary>
		public EPLGenerateException(String msg) : base (msg)
		{
		}
	}
}
