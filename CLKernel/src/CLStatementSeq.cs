using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// Statements run one after the other. Separators are statements of the sequence too, so a
   /// sequence that ends in one leaves no answer.
   /// </summary>
   [Serializable]
   public class CLStatementSeq : CLStatement
   {
      /// <summary>
      /// The statements in program order.
      /// </summary>
      public virtual ArrayList Statements
      {
         get
         {
            return mStatements;
         }
      }
      private ArrayList mStatements = ArrayList.Synchronized(new ArrayList(10));

      /// <summary>
      /// Appends statement to the statements of first, or starts a sequence with first and
      /// statement. The list of a given sequence is shared, not copied, as the parser builds a
      /// program one statement at a time.
      /// </summary>
      public CLStatementSeq(CLStatement first, CLStatement statement)
      {
         if (first is CLStatementSeq)
         {
            mStatements = ((CLStatementSeq) first).Statements;
         }
         else if (first != null)
         {
            mStatements.Add(first);
         }
         if (statement != null)
         {
            mStatements.Add(statement);
         }
      }

      /// <summary>
      /// The context's answer is the answer of the last statement. Every statement checks the
      /// kernel's abort flag as it starts.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         for (int i = 0; i < mStatements.Count; i++)
         {
            ((CLStatement) mStatements[i]).execute(context);
         }
         return context;
      }

      /// <summary>
      /// Checks every statement in order and gives the type of the last one.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         CLType type = null;
         for (int i = 0; i < mStatements.Count; i++)
         {
            type = ((CLStatement) mStatements[i]).TypeEvaluate(context);
         }
         return type;
      }

      /// <summary>
      /// Separators print themselves; two statements with no separator between them are put on
      /// separate lines.
      /// </summary>
      public override String GetString(LangContext lang)
      {
         String ret = "";
         for (int i = 0; i < mStatements.Count; i++)
         {
            if (i > 0 && !(mStatements[i - 1] is CLStatementSeperator) && !(mStatements[i] is CLStatementSeperator))
            {
               ret += "\n";
            }
            ret += ((CLStatement) mStatements[i]).GetString(lang);
         }
         return ret;
      }

      /// <summary>
      /// The code of the statements in order. MSIL is emitted straight into code, so its result
      /// is empty.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         EPLCode result = new EPLCode();
         for (int i = 0; i < mStatements.Count; i++)
         {
            result.AddCode(((CLStatement) mStatements[i]).GenerateEPL(set, file, cls, code));
         }
         return result;
      }
   }
}
