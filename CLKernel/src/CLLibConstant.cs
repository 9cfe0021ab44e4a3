namespace coach.CLKernel
{
	/// <summary>
	/// Base class for library constants.
	/// </summary>
	
	[System.Serializable()]
	public abstract class CLLibConstant:CLConstant
	{
		/// <summary> Create a library constant
		/// </summary>
		public CLLibConstant() : base()
		{}
		
		/// <summary> Create a library constant from the given constant
		/// </summary>
		public CLLibConstant(Constant constant):base(constant)
		{}
		
		/// <summary>
		/// Wraps this library constant in a new Constant on every call.
		/// </summary>
		public override Constant getConstant()
		{
			return new Constant(this);
		}
		
	}
}
