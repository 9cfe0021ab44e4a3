using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Update written in call form, "a(i) := e": the arguments of the call select the element of
   /// the aggregate a that gets the value, as "a[i] := e" does. It prints in the call form it
   /// was written in.
   /// </summary>
   [Serializable]
   public class CLCallUpdate : CLValueAssignment
   {
      /// <summary>
      /// The same update as an element selection, which does the work.
      /// </summary>
      private CLSelectionUpdate mUpdate;

      public CLCallUpdate(CLCall call, CLExpression right)
      {
         mLeftHandSide = call;
         mRightHandSide = right;
         mUpdate = new CLSelectionUpdate(new CLElementSelection((CLObjectReference) call.CallObject, call.Arguments), right);
      }

      protected internal override Context Execute(Context context)
      {
         return mUpdate.Execute(context);
      }

      public override CLType TypeEvaluate(Context context)
      {
         return mUpdate.TypeEvaluate(context);
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         return mUpdate.GenerateEPL(set, file, cls, code);
      }
   }
}
