using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// While loop: the condition is tested before every pass, and the body runs while it holds.
   ///
   /// &lt;whileLoop&gt; ::= while &lt;expression&gt; do &lt;statement&gt; enddo
   /// </summary>
   [Serializable]
   public class CLWhileLoop : CLLoop
   {
      private CLExpression mCondition;

      public CLWhileLoop(CLExpression condition, CLStatement body)
      {
         mCondition = condition;
         mBody = body;
      }

      /// <summary>
      /// The condition must evaluate to a boolean. Each test checks the kernel's abort flag, so
      /// an endless loop can be aborted.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         while (true)
         {
            mCondition.execute(context);
            CLElement condition = context.Answer;
            bool holds;
            try
            {
               holds = ((CLBooleanLiteral) condition).Bool;
            }
            catch (InvalidCastException e)
            {
               throw new InterpreterException(e, "Condition does not evaluate to a boolean value");
            }
            if (!holds)
            {
               return context;
            }
            if (mBody != null)
            {
               mBody.execute(context);
            }
         }
      }

      public override CLType TypeEvaluate(Context context)
      {
         mCondition.TypeEvaluate(context);
         return base.TypeEvaluate(context);
      }

      public override String GetString(LangContext lang)
      {
         if (mBody == null)
         {
            return lang.Get("WHILE") + " " + mCondition.GetString(lang) + " " + lang.Get("DO") + " " + lang.Get("ENDDO");
         }
         return lang.Get("WHILE") + " " + mCondition.GetString(lang) + " " + lang.Get("DO") + "\n" + LangContext.Indent(mBody.GetString(lang)) + "\n" + lang.Get("ENDDO");
      }

      /// <summary>
      /// Java and NXC: "while (c) { ... }". MSIL tests the condition at the top and jumps back
      /// to it after the body.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            ILGenerator il = ((MSILCode) code).il;
            Label test = il.DefineLabel();
            Label exit = il.DefineLabel();
            il.MarkLabel(test);
            EmitBranchIfFalse(mCondition, set, file, cls, code, exit);
            if (mBody != null)
            {
               mBody.GenerateEPL(set, file, cls, code);
            }
            il.Emit(OpCodes.Br, test);
            il.MarkLabel(exit);
            return new EPLCode();
         }
         EPLCode result = new EPLCode();
         result.AddLine("while (" + ConditionCode(mCondition, set, file, cls, code) + ") {");
         AddBody(result, set, file, cls, code);
         result.AddLine("}");
         return result;
      }
   }
}
