/*
 * Holds a pair of character positions, left and right, fixed at construction; the -1 defaults are
 * always overwritten by the constructor.
 */
namespace coach.CLKernel
{
    public class ProgramPosition
    {
        private int mLeftPos = -1;
        private int mRightPos = -1;

        public virtual int LeftPosition { get { return this.mLeftPos; } }

        public virtual int RightPosition { get { return this.mRightPos; } }

        public ProgramPosition(int leftpos, int rightpos)
        {
            this.mLeftPos = leftpos;
            this.mRightPos = rightpos;
        }
    }
}
