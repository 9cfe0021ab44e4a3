namespace coach.CLKernel
{
	/// <summary>
	/// Summary description for CLNumArgument.
	/// </summary>
	public class CLNumArgument
	{
		/// <summary>
		/// Holds no state; the constructor does nothing.
		/// </summary>
		public CLNumArgument()
		{
		}
	}
}
