/*
 * Declares a name with a type. At run time and during type checking it binds the left identifier
 * to a new Variable carrying the right-hand type. For code generation it emits a declaration whose
 * form depends on the target: Java targets get a class member, NXC targets a declaration string
 * with array brackets when the type has indices, and any other target gets empty code.
 */
using System;

using LangContext = coach.CLKernel.LangContext;

using JavaGenerateSet = coach.CLKernel.JavaGenerateSet;
using JavaClass = coach.CLKernel.JavaClass;
using EPLCode = coach.CLKernel.EPLCode;
using EPLClass = coach.CLKernel.EPLClass;
using EPLGenerateSet = coach.CLKernel.EPLGenerateSet;
using EPLFile = coach.CLKernel.EPLFile;
using NXCGenerateSet = coach.CLKernel.NXCGenerateSet;

namespace coach.CLKernel
{

    [Serializable]
    public class CLTypeAssignment : CLAssignment
    {

        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        public CLTypeAssignment()
        {
        }

        /// <summary>
        /// Tree constructor
        /// </summary>
        /// <param name="leftIdent">variable name</param>
        /// <param name="rightType">defined type</param>
        public CLTypeAssignment(System.String leftIdent, CLType rightType)
        {
            // Fields are set directly, bypassing the virtual properties. The left side is made an
            // identifier because Execute and TypeEvaluate cast it to CLIdentifier.
            mLeftHandSide = new CLIdentifier(leftIdent);
            mRightHandSide = rightType;
        }

        /*---------------------------------------------*/
        /*       Public method(s)                      */
        /*---------------------------------------------*/
        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        protected internal override Context Execute(Context context)
        {
            try
            {
                //assign value of type to the variable
                Variable var = new Variable(((CLIdentifier)mLeftHandSide).Name, context);
                // The new variable is given its type first and bound to the name afterwards, so
                // a right side that is not a type throws here and binds nothing.
                var.Type = (CLType)mRightHandSide;
                context.Assign((CLIdentifier)mLeftHandSide, var);
                // The answer is the declared identifier itself, not the variable or the type.
                context.Answer = mLeftHandSide;
            }
            catch (System.InvalidCastException e)
            {
                throw new InterpreterException(e, "Right hand side of type assignment is not a type!");
            }

            return context;
        }

        public override CLType TypeEvaluate(Context context)
        {
            try
            {
                // Unlike Execute, the right side is evaluated before use, and the variable is
                // bound to the name before it receives the type. Only KernelException is wrapped
                // below.
                CLType range = (CLType)RightHandSide.Evaluate(context);
                Variable var = new Variable(((CLIdentifier)mLeftHandSide).Name, context);
                context.Assign((CLIdentifier)mLeftHandSide, var);
                var.Type = range;
            }
            catch (KernelException e)
            {
                throw new TypeCheckingException(e, "Error evaluating type");
            }

            return null;
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        public override System.String GetString(LangContext lang)
        {
            return mLeftHandSide.GetString(lang) + lang.Get("TYPE_ASSIGN_OP") + mRightHandSide.GetString(lang);
        }


        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        // generate Java programs from an element
        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            // For Java, the left name and the right type code become a member of the class being
            // generated. The method then falls through to return empty code, so the declaration
            // produces no statement line.
            if (set is JavaGenerateSet)
            {
                ((JavaClass)cls).addMember(mLeftHandSide.GenerateEPL(set, file, cls, code).Code, mRightHandSide.GenerateEPL(set, file, cls, code).Code);
            }
            else if (set is NXCGenerateSet)
            {
                // The right side must be a CLType here, since its Indices decide between scalar
                // and array form.
                CLType rhs = (CLType)mRightHandSide;
                System.String lhs = mLeftHandSide.GenerateEPL(set, file, cls, code).Code;
                System.String rCode = mRightHandSide.GenerateEPL(set, file, cls, code).Code;

                // A type is scalar when it has no index list or an empty one. For type code int
                // and name x this returns int x, and with indices present it returns int x[]; the
                // index bounds are not written.
                bool isScalar = rhs.Indices == null || rhs.Indices.Indices == null || rhs.Indices.Indices.Count == 0;
                if (isScalar)
                {
                    return new EPLCode(rCode + " " + lhs);
                }

                return new EPLCode(rCode + " " + lhs + "[]");
            }
            // Other generate sets, and the Java case above, yield an empty EPLCode.
            return new EPLCode();
        }
    }
}
