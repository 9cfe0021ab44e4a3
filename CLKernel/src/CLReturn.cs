using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// "return e": ends the running operator with the value of e as its answer. The
   /// ReturnException it throws unwinds the statements around it up to CLOperator.Call, which
   /// takes the answer from the operator's local context.
   /// </summary>
   [Serializable]
   public class CLReturn : CLStatement
   {
      private CLExpression mValue;

      public CLReturn(CLExpression value)
      {
         mValue = value;
      }

      protected internal override Context Execute(Context context)
      {
         mValue.execute(context);
         throw new ReturnException();
      }

      /// <summary>
      /// Records the type of the value as the return type of the operator being checked, which
      /// then wins over the type of its body.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         CLType type = mValue.TypeEvaluate(context);
         context.ReturnType = type;
         return type;
      }

      public override String GetString(LangContext lang)
      {
         return lang.Get("RETURN") + " " + mValue.GetString(lang);
      }

      /// <summary>
      /// Java and NXC get "return e;". In MSIL the value is boxed as the .NET type of its type
      /// (a double for a number, a bool for a Boolean), which the call unboxes, and returned from
      /// the generated method.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            mValue.GenerateEPL(set, file, cls, code);
            ((MSILCode) code).il.Emit(OpCodes.Box, MSILClass.GetClrType(mValue.TypeEvaluate(((MSILCode) code).TypeContext)));
            ((MSILCode) code).il.Emit(OpCodes.Ret);
            return new EPLCode();
         }
         EPLCode ret = new EPLCode();
         // An RCX function sets its reference argument _name and returns (see CLOperatorDeclaration).
         if (file is NXCFile && ((NXCFile) file).ResultArgument != null)
         {
            ret.AddLine(((NXCFile) file).ResultArgument + " = " + mValue.GenerateEPL(set, file, cls, code).Code + ";");
            ret.AddLine("return;");
            return ret;
         }
         ret.AddLine("return " + mValue.GenerateEPL(set, file, cls, code).Code + ";");
         return ret;
      }
   }
}
