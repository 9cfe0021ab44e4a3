/*
 * Abstract base for assignment statements. It holds a left-hand object reference and a right-hand
 * expression, and its virtual properties read and write the protected fields directly, so
 * subclasses can use either route. Execution stays abstract, so each subclass decides how the two
 * sides combine.
 */
using System;

namespace coach.CLKernel
{

    [Serializable]
    public abstract class CLAssignment : CLStatement
    {
        virtual public CLObjectReference LeftHandSide
        {
            get
            {
                return mLeftHandSide;
            }
            set
            {
                mLeftHandSide = value;
            }

        }
        virtual public CLExpression RightHandSide
        {
            get
            {
                return mRightHandSide;
            }
            set
            {
                mRightHandSide = value;
            }

        }
        /*---------------------------------------------*/
        /*         Local variable(s)                   */
        /*---------------------------------------------*/
        protected internal CLObjectReference mLeftHandSide;
        /// <summary>
        /// Both sides stay null after the parameterless constructor. Subclasses that cast them in
        /// Execute need them to have been set before execution.
        /// </summary>
        protected internal CLExpression mRightHandSide;


        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        protected CLAssignment()
        {
        }

        /*---------------------------------------------*/
        /*       Public method(s)                      */
        /*---------------------------------------------*/
        //--------------------------------------------------
        //@seealso: method of superclass CLStatement.
        //--------------------------------------------------
        protected internal abstract override Context Execute(Context context);
    }
}
