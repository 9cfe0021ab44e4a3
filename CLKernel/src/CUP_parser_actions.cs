namespace coach.CLKernel
{
	/// <summary>
	/// Program specific actions for the CUP parser.
	/// </summary>
	public partial class CUP_parser_actions
	{
    		/// <summary> Class constructor </summary>
		public CUP_parser_actions(coach.CLKernel.parser t_parser)
		{
			my_parser = t_parser;
		}

		/// <summary>
		/// Owning parser, whose state the actions reach during parsing.
		/// </summary>
		private coach.CLKernel.parser my_parser;
	}
}
