using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Statement separator at the end of a line (the NEW_LINE token), carrying the number of that
   /// line.
   /// </summary>
   [Serializable]
   public class CLNewLine : CLStatementSeperator
   {
      public virtual int LineNumber
      {
         get
         {
            return mLineNumber;
         }
      }
      private int mLineNumber;

      public CLNewLine(int lineNumber)
      {
         mLineNumber = lineNumber;
      }

      /// <summary>
      /// Answer is cleared, like CLDelimiter does, so a sequence ending in a separator yields no
      /// value.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         context.Answer = null;
         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         return null;
      }

      public override String GetString(LangContext lang)
      {
         return lang.Get("NEW_LINE");
      }

      /// <summary>
      /// A separator emits no target code, only an empty block.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         return new EPLCode();
      }
   }
}
