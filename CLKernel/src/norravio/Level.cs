namespace coach.CLKernel.norravio
{
	/// <summary>
	/// The levels of the box's channels at one sample point: channel mChannel[i] has level
	/// mLevel[i].
	/// </summary>
	public class Level
	{
		public int[] mChannel;
		public float[] mLevel;

		public Level(int[] channel, float[] level)
		{
			mChannel = channel;
			mLevel = level;
		}
	}
}
