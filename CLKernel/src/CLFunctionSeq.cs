using System;

namespace coach.CLKernel
{
    /// <summary>
    /// Operator sequence whose constructors accept functions. The list-sharing rules of the base
    /// constructors apply.
    /// </summary>
    [Serializable]
    public class CLFunctionSeq : CLOperatorSeq
    {

        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        public CLFunctionSeq(CLFunctionSeq functionSeq, CLFunction function)
            : base(functionSeq, function)
        {

        }

        public CLFunctionSeq(CLFunction function)
            : base(function)
        {

        }
    }
}
