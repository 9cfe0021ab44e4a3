/*
 * Stands for the result of the previous interpretation. Executing it copies the kernel's
 * LastAnswer into the context's answer, and its type is that answer's type, or null before any
 * answer exists.
 */
using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// The answer of the last interpretation
   /// </summary>
   [Serializable]
   public class CLAnswer : CLExpression
   {
      // default constructor
      public CLAnswer() { }


      protected internal override Context Execute(Context context)
      {
         // When no answer has been recorded yet, context.Answer is left as it was.
         CLExpression expression = context.Kernel.LastAnswer;
         if (expression != null)
            context.Answer = expression;
         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         CLExpression expression = context.Kernel.LastAnswer;
         if (expression != null)
         {
            return expression.TypeEvaluate(context);
         }

         return null;
      }

      public override String GetString(LangContext lang)
      {
         // build result
         return lang.Get("ANSWER");
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass jclass, EPLCode code)
      {
         // The message always uses the English name, whatever the kernel language.
         throw new EPLGenerateException(
            "Exception during generating EPL: " + GetString(new LangContext("EN"))
            + " not supported!");
      }

      public override ArrayList dependencies()
      {
         // The list is empty, so a Variable bound to this expression records no dependencies.
         return ArrayList.Synchronized(new ArrayList(10));
      }

      public override bool equals(CLExpression exp)
      {
         // Any two CLAnswer instances compare equal, whatever the current answer is.
         return (exp is CLAnswer);
      }
   }
}
