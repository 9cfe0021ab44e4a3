namespace coach.CLKernel.norravio
{
	/// <summary>
	/// What the box driver last reported: its error code, whether a measurement runs, and the
	/// levels of the channels at the latest sample point. DriverEvents locks it while it writes.
	/// </summary>
	public class DriverData
	{
		/// <summary>
		/// The last error code the driver raised; 0 when there is none.
		/// </summary>
		public virtual int Error
		{
			get
			{
				return mError;
			}
			set
			{
				mError = value;
			}
		}
		private int mError = 0;

		/// <summary>
		/// The levels at the latest sample point, or null before any data.
		/// </summary>
		public virtual Level Level
		{
			get
			{
				return mLevel;
			}
		}
		private Level mLevel = null;

		/// <summary>
		/// 1 while the box measures, 0 when it is stopped.
		/// </summary>
		private int mRunState = 0;

		public virtual void clearError()
		{
			mError = 0;
		}

		public virtual void SetRunState(int state)
		{
			mRunState = state;
		}

		/// <summary>
		/// Takes the levels of one sample point, channel[i] having level[i]. The arrays are copied,
		/// as the caller fills them again for the next point. Levels count only while the box
		/// measures: a point that arrives when it is stopped is refused.
		/// </summary>
		public virtual void SetChannelLevels(int[] channel, float[] level)
		{
			if (mRunState == 0)
			{
				throw new KernelException("Data received while no measurement runs");
			}
			mLevel = new Level((int[]) channel.Clone(), (float[]) level.Clone());
		}
	}
}
