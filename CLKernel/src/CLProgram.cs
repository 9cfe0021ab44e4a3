/*
 * Abstract root for executable program elements. It adds nothing to CLElement but re-declares
 * Execute as abstract, so every concrete subclass must supply its own execution step.
 */
using System;

namespace coach.CLKernel
{
    [Serializable]
    public abstract class CLProgram : CLElement
    {

        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        protected CLProgram()
        {
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        protected internal abstract override Context Execute(Context context);
    }
}
