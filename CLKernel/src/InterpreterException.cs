using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Raised when a program cannot be executed.
   /// </summary>
   [Serializable]
   public class InterpreterException : KernelException
   {
      public InterpreterException(String msg) : base(msg) { }

      public InterpreterException(Exception e, String msg) : base(e, msg) { }
   }
}
