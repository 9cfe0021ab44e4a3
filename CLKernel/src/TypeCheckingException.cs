using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Raised when a program does not type-check.
   /// </summary>
   [Serializable]
   public class TypeCheckingException : KernelException
   {
      public TypeCheckingException(String msg) : base(msg) { }

      public TypeCheckingException(Exception e, String msg) : base(e, msg) { }
   }
}
