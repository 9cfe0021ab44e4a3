/*
 * Kernel exception for failed type casts, with plain, message and wrapped-cause constructors
 * passed to KernelException.
 */
using System;

namespace coach.CLKernel
{
  [Serializable]
  public class TypeCastException : KernelException
  {
    public TypeCastException() : base() {}
    public TypeCastException(string msg) : base(msg) {}
    public TypeCastException(Exception e, string msg) : base(e,msg) {} 
  }
}
