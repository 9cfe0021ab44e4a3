using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Raised when a program text does not parse. It carries either the character position of
   /// the error or a message; the position is -1 when it is not known.
   /// </summary>
   [Serializable]
   public class ParseException : KernelException
   {
      private int mErrorPosition = -1;
      public virtual int ErrorPosition
      {
         get
         {
            return mErrorPosition;
         }
      }

      public ParseException(int position) : base("Parse error at position " + position)
      {
         mErrorPosition = position;
      }

      public ParseException(String msg) : base(msg) { }

      public ParseException(Exception e, String msg) : base(e, msg) { }
   }
}
