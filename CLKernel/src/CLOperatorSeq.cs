/*
 * Holds an ordered list of operators as one definition. The constructors either append an operator
 * to an existing sequence or start a new one. GetString prints the list, equals compares it
 * element by element, TypeEvaluate gathers one signature per operator into a CLSignatureSeq, and
 * GenerateEPL emits only the first operator. Executing the sequence only makes the sequence itself
 * the context's answer.
 */
using System;
using System.Collections;

using JavaGenerateSet = coach.CLKernel.JavaGenerateSet;

using EPLCode = coach.CLKernel.EPLCode;
using EPLClass = coach.CLKernel.EPLClass;
using EPLGenerateSet = coach.CLKernel.EPLGenerateSet;
using EPLFile = coach.CLKernel.EPLFile;
using NXCGenerateSet = coach.CLKernel.NXCGenerateSet;
using JavaClass = coach.CLKernel.JavaClass;

namespace coach.CLKernel
{

    [Serializable]
    public class CLOperatorSeq : CLDefinition
    {
        virtual public System.Collections.ArrayList Operators
        {
            get
            {
                return mOperators;
            }
            set
            {
                mOperators = value;
            }
        }
        /// <summary>
        /// Starts as a synchronized list with capacity 10. The constructors below replace it, and
        /// the Operators setter can swap in any list, including null, which TypeEvaluate and
        /// GenerateEPL test for before use.
        /// </summary>
        public System.Collections.ArrayList mOperators = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

        /*---------------------------------------------*/
        /*       Constructors(s)                       */
        /*---------------------------------------------*/
        public CLOperatorSeq()
        {
        }

        /// <summary>
        /// Grows a sequence by one. The new object reuses opSeq's list itself rather than a copy,
        /// so the added operator also appears in opSeq. A null opSeq starts a fresh list and a null
        /// op is skipped, so CLOperatorSeq(null, null) is empty.
        /// </summary>
        public CLOperatorSeq(CLOperatorSeq opSeq, CLOperator op)
        {
            if (opSeq != null)
            {
                mOperators = opSeq.Operators;
            }
            else
            {
                mOperators = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
            }
            if (op != null)
            {
                this.mOperators.Add(op);
            }
        }

        /// <summary>
        /// Single-operator sequence; a null op yields an empty list rather than a list holding
        /// null.
        /// </summary>
        public CLOperatorSeq(CLOperator op)
        {
            mOperators = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
            if (op != null)
            {
                mOperators.Add(op);
            }
        }

        /*---------------------------------------------*/
        /*       Public method(s)                      */
        /*---------------------------------------------*/
        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        public override System.String GetString(LangContext lang)
        {
            // Square brackets wrap the list only when it has two or more operators. Operators a
            // and b print as LSQUARE a DELIMITER b RSQUARE, a single operator prints bare, and an
            // empty sequence prints as the empty string.
            System.String ret = "";
            if (mOperators.Count > 1)
                ret += lang.Get("LSQUARE");
            for (int i = 0; i < mOperators.Count; i++)
            {
                if (i > 0)
                    ret += lang.Get("DELIMITER");
                ret += ((CLOperator)mOperators[i]).GetString(lang);
            }
            if (mOperators.Count > 1)
                ret += lang.Get("RSQUARE");
            return ret;
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        public override bool equals(CLExpression exp)
        {
            // Two sequences are equal only when they have the same count and each pair at the same
            // position is equal by CLOperator.equals. Two empty sequences are equal, and anything
            // that is not a CLOperatorSeq is not.
            bool ret = true;
            if (exp is CLOperatorSeq)
            {
                CLOperatorSeq opseq = (CLOperatorSeq)exp;
                if (mOperators.Count == opseq.Operators.Count)
                {
                    System.Collections.IEnumerator theEnum = mOperators.GetEnumerator();
                    System.Collections.IEnumerator operatorEnum = opseq.Operators.GetEnumerator();
                    // The loop stops after the first mismatching pair because ret turns false.
                    while (theEnum.MoveNext() && operatorEnum.MoveNext() && ret != false)
                    {
                        if (!((CLOperator)theEnum.Current).equals((CLOperator)operatorEnum.Current))
                        {
                            ret = false;
                        }
                    }
                }
                else
                {
                    ret = false;
                }
            }
            else
            {
                ret = false;
            }
            return ret;
        }

        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        protected internal override Context Execute(Context context)
        {
            // A sequence is its own value: execution only stores it as the answer and returns the
            // same context.
            context.Answer = this;
            return context;
        }

        public override CLType TypeEvaluate(Context context)
        {
            // Returned as null when the list is null or empty.
            CLSignatureSeq sigSeq = null;
            if (mOperators != null)
            {
                if (mOperators.Count > 0)
                {
                    try
                    {
                        // Use of the last operator: this gives a proper type result for (f::int)[int][int](0)
                        System.Collections.ArrayList signatures = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

                        for (int i = 0; i < mOperators.Count; i++)
                        {
                            // Each operator's type must be a CLSignatureSeq; any other type raises
                            // InvalidCastException, which is rethrown below as a
                            // TypeCheckingException.
                            CLSignatureSeq localsigSeq = (CLSignatureSeq)((CLOperator)mOperators[i]).TypeEvaluate(context);
                            //if the last operator is a CLBuiltInOperator we get null as type!
                            if (localsigSeq != null)
                            {
                                if (localsigSeq.Signatures != null && localsigSeq.Signatures.Count > 0)
                                {
                                    // Only the last signature of each operator is kept, so the
                                    // result has one entry per operator whose type had signatures.
                                    // Operators yielding null or no signatures add nothing.
                                    signatures.Add(localsigSeq.Signatures[localsigSeq.Signatures.Count - 1]);
                                }
                            }
                        }

                        sigSeq = new CLSignatureSeq(signatures);
                    }
                    catch (System.InvalidCastException e)
                    {
                        throw new TypeCheckingException(e, "Error evaluating type of operator sequence");
                    }
                }
            }
            return sigSeq;
        }


        //--------------------------------------------------
        //@seealso: method of superclass Element.
        //--------------------------------------------------
        // generate Java programs from an element
        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            if (mOperators != null && mOperators.Count > 0)
            {
                // Code is generated for the first operator alone, the rest of the sequence is not
                // emitted, and an empty sequence yields null.
                return ((CLOperator)mOperators[0]).GenerateEPL(set, file, cls, code);
            }
            return null;
        }
    }
}
