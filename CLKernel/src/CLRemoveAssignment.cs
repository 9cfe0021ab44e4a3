/*
 * Implements the remove-assignment statement, whose meaning is chosen at run time. When the left
 * side evaluates to an event definition, it unregisters the right-hand operator as a handler for
 * that event. Otherwise it computes left minus right and passes the result to a construction under
 * the left name. Type checking and code generation both treat it as a subtraction, the latter
 * emitting a -= statement.
 */
using System;

using EPLCode = coach.CLKernel.EPLCode;
using EPLClass = coach.CLKernel.EPLClass;
using EPLGenerateSet = coach.CLKernel.EPLGenerateSet;
using EPLFile = coach.CLKernel.EPLFile;

namespace coach.CLKernel
{

    [Serializable]
    public class CLRemoveAssignment : CLAssignment
    {

        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        public CLRemoveAssignment()
        {
        }

        public CLRemoveAssignment(System.String left, CLExpression right)
        {
            // This constructor makes the left side a plain identifier, which Execute needs when it
            // casts mLeftHandSide to CLIdentifier.
            LeftHandSide = new CLIdentifier(left);
            RightHandSide = right;
        }

        /*---------------------------------------------*/
        /*       Public method(s)                      */
        /*---------------------------------------------*/
        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        protected internal override Context Execute(Context context)
        {
            Context context_left = mLeftHandSide.execute(context);
            // The left side is evaluated first, and its answer decides which branch below runs.
            CLExpression left_answer = (CLExpression)context_left.Answer;

            try
            {
                // This cast selects the branch: success means event removal, while
                // InvalidCastException sends control to the subtraction path in the outer catch. A
                // null answer also casts successfully and so takes the event path.
                CLEventDefinition eventDefinition = (CLEventDefinition)left_answer;

                try
                {
                    Context handlerContext = mRightHandSide.execute(context);
                    // The cast checks that the right side evaluates to an operator. Both sides are
                    // then passed by identifier name, with the USER_QUEUE1_ID queue id.
                    CLOperator op_right = (CLOperator)handlerContext.Answer;
                    context.Kernel.RemoveEventHandler(((CLIdentifier)mLeftHandSide).Name, handlerContext, ((CLIdentifier)mRightHandSide).Name, Kernel.USER_QUEUE1_ID);
                }
                catch (System.InvalidCastException ex)
                {
                    throw new InterpreterException(ex, "Invalid event handler!");
                }
            }
            catch (System.InvalidCastException)
            {
                try
                {
                    //left - right in the new context
                    CLCall call = new CLCall(new CLIdentifier("subtract"), new CLExpressionSeq(left_answer, mRightHandSide));
                    // For example, if x holds 5 and the right side is 3, this builds subtract(5,
                    // 3) and executes a construction of x from that call, in the context the left
                    // side was read from.
                    new CLConstruction(((CLIdentifier)mLeftHandSide).Name, call).execute(context_left);
                }
                catch (System.InvalidCastException ex)
                {
                    throw new InterpreterException(ex, "Remove-assignment not supported for these arguments");
                }
            }

            return context;
        }

        public override CLType TypeEvaluate(Context context)
        {
            // Type checking works on the equivalent subtract call; its type is discarded and the
            // statement itself reports type null.
            CLCall call = new CLCall(new CLIdentifier("subtract"), new CLExpressionSeq(LeftHandSide, RightHandSide));
            call.TypeEvaluate(context);

            return null;
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        public override System.String GetString(LangContext lang)
        {
            return mLeftHandSide.GetString(lang) + lang.Get("REMOVE_ASSIGN_OP") + mRightHandSide.GetString(lang);
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            EPLCode ret = new EPLCode();
            System.String line = LeftHandSide.GenerateEPL(set, file, cls, code).Code + " -= ";
            line += RightHandSide.GenerateEPL(set, file, cls, code).Code + ";";
            ret.AddLine(line);
            return ret;
        }
    }
}
