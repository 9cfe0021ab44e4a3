/*
 * Declares a serializable KernelException subtype that adds no data or behavior.
 */
using System;

namespace coach.CLKernel
{
    [Serializable]
    public class ReturnException : KernelException
    {
        public ReturnException() :base()
        {
        }
    }
}
