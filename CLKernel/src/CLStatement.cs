/*
 * Base for statements that carry an optional source span. Its execute stores that span as the
 * context's current program position before handing over to the inherited execution.
 */
using System;

namespace coach.CLKernel
{

    [Serializable]
    public abstract class CLStatement : CLProgram
    {
        virtual public ProgramPosition ProgramPosition
        {
            get
            {
                return mProgramPosition;
            }

        }
        /// <summary>
        /// Null until SetPosition is called; until then, execute records a null position.
        /// </summary>
        private ProgramPosition mProgramPosition;

        /*---------------------------------------------*/
        /*       Constructor(s)                        */
        /*---------------------------------------------*/
        protected CLStatement()
        {
        }


        /*---------------------------------------------*/
        /*       Public method(s)                      */
        /*---------------------------------------------*/
        public virtual void SetPosition(int leftpos, int rightpos)
        {
            mProgramPosition = new ProgramPosition(leftpos, rightpos);
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        public override Context execute(Context context)
        {
            // Set before base.execute, so the position is already current while the statement's
            // own Execute runs.
            context.SetCurrentProgramPosition(mProgramPosition);
            return base.execute(context);
        }

        //--------------------------------------------------
        //@seealso: method of superclass CLProgram.
        //--------------------------------------------------
        protected internal abstract override Context Execute(Context context);
    }
}
