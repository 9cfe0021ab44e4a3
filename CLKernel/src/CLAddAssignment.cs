using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Add-assignment, the counterpart of CLRemoveAssignment. If the left side evaluates to an
   /// event definition, the handler named on the right is added to that event. Otherwise the
   /// left variable is rebound to left plus right.
   /// </summary>
   [Serializable]
   public class CLAddAssignment : CLAssignment
   {
      public CLAddAssignment(String left, CLExpression right)
      {
         LeftHandSide = new CLIdentifier(left);
         RightHandSide = right;
      }

      protected internal override Context Execute(Context context)
      {
         // The left side is evaluated first. Its answer decides which of the two meanings
         // applies.
         Context context_left = mLeftHandSide.execute(context);
         CLExpression left_answer = (CLExpression) context_left.Answer;

         try
         {
            // The cast is the test. A left side that is not an event definition goes to the
            // outer catch and takes the arithmetic path.
            CLEventDefinition eventDefinition = (CLEventDefinition) left_answer;

            try
            {
               // The handler must be an operator named by a plain identifier. It is registered
               // with the context it is bound in, the same context CLRemoveAssignment removes it
               // with, and runs on the user queue when the event is notified.
               Context handlerContext = mRightHandSide.execute(context);
               CLOperator op_right = (CLOperator) handlerContext.Answer;
               context.Kernel.AddEventHandler(((CLIdentifier) mLeftHandSide).Name, handlerContext, ((CLIdentifier) mRightHandSide).Name, Kernel.USER_QUEUE1_ID);
            }
            catch (InvalidCastException ex)
            {
               throw new InterpreterException(ex, "Invalid event handler!");
            }
         }
         catch (InvalidCastException)
         {
            try
            {
               //left + right in the new context
               CLCall call = new CLCall(new CLIdentifier("add"), new CLExpressionSeq(left_answer, mRightHandSide));
               new CLConstruction(((CLIdentifier) mLeftHandSide).Name, call).execute(context_left);
            }
            catch (InvalidCastException ex)
            {
               throw new InterpreterException(ex, "Add-assignment not supported for these arguments");
            }
         }

         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         // Type checking always treats the statement as add(left, right), even when it adds an
         // event handler.
         CLCall call = new CLCall(new CLIdentifier("add"), new CLExpressionSeq(LeftHandSide, RightHandSide));
         call.TypeEvaluate(context);

         return null;
      }

      public override String GetString(LangContext lang)
      {
         return mLeftHandSide.GetString(lang) + lang.Get("ADD_ASSIGN_OP") + mRightHandSide.GetString(lang);
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         EPLCode ret = new EPLCode();
         // Every target gets the same text. For example, "x += 2;".
         String line = LeftHandSide.GenerateEPL(set, file, cls, code).Code + " += ";
         line += RightHandSide.GenerateEPL(set, file, cls, code).Code + ";";
         ret.AddLine(line);
         return ret;
      }
   }
}
