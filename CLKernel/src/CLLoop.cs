using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// Base of the loop statements. It holds the body and the code generation steps that the
   /// loops share.
   /// </summary>
   [Serializable]
   public abstract class CLLoop : CLStatement
   {
      /// <summary>
      /// The repeated statement; null for an empty loop.
      /// </summary>
      protected CLStatement mBody;

      protected CLLoop()
      {
      }

      /// <summary>
      /// A loop has the type of its body, and no type without one. Subclasses check their own
      /// parts first.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         if (mBody != null)
         {
            return mBody.TypeEvaluate(context);
         }
         return null;
      }

      /// <summary>
      /// Target code of a loop condition. Boxed Java conditions are unwrapped with
      /// .booleanValue(), as CLConditional does.
      /// </summary>
      protected static String ConditionCode(CLExpression condition, EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         String cond = condition.GenerateEPL(set, file, cls, code).Code;
         if ((set is JavaGenerateSet) && !((JavaGenerateSet) set).UseSimpleTypes)
         {
            cond += ".booleanValue()";
         }
         return cond;
      }

      /// <summary>
      /// Adds the body's code to result, one level deeper.
      /// </summary>
      protected void AddBody(EPLCode result, EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (mBody != null)
         {
            EPLCode body = mBody.GenerateEPL(set, file, cls, code);
            body.IncGlobalIndent();
            result.AddCode(body);
         }
      }

      /// <summary>
      /// MSIL: the condition leaves an int on the stack; a zero (false) jumps to target.
      /// </summary>
      protected static void EmitBranchIfFalse(CLExpression condition, EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code, Label target)
      {
         condition.GenerateEPL(set, file, cls, code);
         ((MSILCode) code).il.Emit(OpCodes.Ldc_I4_0);
         ((MSILCode) code).il.Emit(OpCodes.Beq, target);
      }
   }
}
