using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Base of the errors the kernel raises while parsing, type checking and interpreting.
   /// </summary>
   [Serializable]
   public class KernelException : Exception
   {
      public KernelException() : base() { }

      public KernelException(String msg) : base(msg) { }

      /// <summary>
      /// Keeps the exception that caused this one as the inner exception.
      /// </summary>
      public KernelException(Exception e, String msg) : base(msg, e) { }
   }
}
