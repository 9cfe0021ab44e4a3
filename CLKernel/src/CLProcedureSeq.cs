/*
 * Operator sequence whose constructors accept only procedures. Both delegate to the CLOperatorSeq
 * constructors, so appending to procSeq shares its underlying list.
 */
using System;

namespace coach.CLKernel
{
    [Serializable]
    public class CLProcedureSeq : CLOperatorSeq
    {

        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        public CLProcedureSeq()
        {
        }

        public CLProcedureSeq(CLProcedureSeq procSeq, CLProcedure proc)
            : base(procSeq, proc)
        {

        }

        public CLProcedureSeq(CLProcedure proc)
            : base(proc)
        {

        }
    }
}
