using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// Repeat loop: the body runs, then the condition is tested; the loop ends once it holds, so
   /// the body runs at least once.
   ///
   /// &lt;repeatLoop&gt; ::= repeat &lt;statement&gt; until &lt;expression&gt;
   /// </summary>
   [Serializable]
   public class CLRepeatLoop : CLLoop
   {
      private CLExpression mCondition;

      public CLRepeatLoop(CLStatement body, CLExpression condition)
      {
         mBody = body;
         mCondition = condition;
      }

      /// <summary>
      /// The condition must evaluate to a boolean. Each test checks the kernel's abort flag, so
      /// an endless loop can be aborted.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         bool done;
         do
         {
            if (mBody != null)
            {
               mBody.execute(context);
            }
            mCondition.execute(context);
            CLElement condition = context.Answer;
            try
            {
               done = ((CLBooleanLiteral) condition).Bool;
            }
            catch (InvalidCastException e)
            {
               throw new InterpreterException(e, "Condition does not evaluate to a boolean value");
            }
         }
         while (!done);
         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         CLType type = base.TypeEvaluate(context);
         mCondition.TypeEvaluate(context);
         return type;
      }

      public override String GetString(LangContext lang)
      {
         if (mBody == null)
         {
            return lang.Get("REPEAT") + " " + lang.Get("UNTIL") + " " + mCondition.GetString(lang);
         }
         return lang.Get("REPEAT") + "\n" + LangContext.Indent(mBody.GetString(lang)) + "\n" + lang.Get("UNTIL") + " " + mCondition.GetString(lang);
      }

      /// <summary>
      /// Java and NXC: "do { ... } while (!(c));". MSIL jumps back to the body while the
      /// condition is false.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            Label again = ((MSILCode) code).il.DefineLabel();
            ((MSILCode) code).il.MarkLabel(again);
            if (mBody != null)
            {
               mBody.GenerateEPL(set, file, cls, code);
            }
            EmitBranchIfFalse(mCondition, set, file, cls, code, again);
            return new EPLCode();
         }
         EPLCode result = new EPLCode();
         result.AddLine("do {");
         AddBody(result, set, file, cls, code);
         result.AddLine("} while (!(" + ConditionCode(mCondition, set, file, cls, code) + "));");
         return result;
      }
   }
}
