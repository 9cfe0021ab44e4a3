using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Raised by the norravio operators when the interface box or its driver fails, is missing,
   /// or gets arguments it can't take.
   /// </summary>
   [Serializable]
   public class BoxDriverException : KernelException
   {
      public BoxDriverException() : base()
      {
      }

      public BoxDriverException(String msg) : base(msg)
      {
      }

      public BoxDriverException(Exception e, String msg) : base(e, msg)
      {
      }
   }
}
