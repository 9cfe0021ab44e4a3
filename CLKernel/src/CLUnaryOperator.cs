using System;
using System.Collections;
using coach.CLKernel.utilities;

namespace coach.CLKernel
{
    /// <summary>
    /// CLUnaryOperator is the base class all unary operators of the coach kernel.
    /// The following subtypes are supported arguments for library function of
    /// CLUnaryOperator: BigInteger (in C5 represented as long), double, Rational,
    /// ComplexNumber, and Constant.
    /// 
    /// For arguments of one of the above types, an application of the operator
    /// must be implemented as function on arguments of the corresponding type.
    /// Otherwise, the operator is applied after optional conversion of the argument,
    /// therefore that the overloaded functions have to be implemented.
    /// </summary>
    [Serializable]
    public abstract class CLUnaryOperator : CLLibOperator
    {
        public CLUnaryOperator() : base() { }

        /// <summary>
        /// abstract method for double operator argument
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns>the operator result as double argument (C5) or double value wrapped in BigInteger (C5L)</returns>
        abstract public IConvertible Compute(double arg1);

        /// <summary>
        /// default method for long operator argument
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns>the operator result as long value wrapped in BigInteger</returns>
        public virtual IConvertible Compute(long arg1)
        {
            // Compute(long) and Compute(BigInteger) call each other. A subclass must override at
            // least one of them, or the two recurse without end.
            return Compute(new BigInteger(arg1));
        }

        /// <summary>
        /// method for long operator argument taking an outputType as additional paramter.
        /// </summary>
        /// <param name="arg1">a long</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result double, if  the typeBase of output type is Float; otherwise, it is delegated to the default method</returns>
        public virtual IConvertible Compute(long arg1, CLType outputType) {
            // With a Float output type, an integer argument is computed as a double: 3 becomes
            // Compute(3.0).
            if (outputType != null && outputType.equals(new CLType("Float"))) {
                return Compute((double)arg1);
            }
            else
            {
                return Compute(arg1);
            }
        }

        /// <summary>
        /// default method for BigInteger operator argument
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns>the operator result as long value wrapped in BigInteger</returns>
        public virtual IConvertible Compute(BigInteger arg1)
        {
            return Compute(BigInteger.ToInt64(arg1));
        }

        /// <summary>
        /// method for BigInteger operator argument taking an outputType as additional paramter.
        /// </summary>
        /// <param name="arg1">a BigInteger</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result as double wrapped in BigInteger, if the typeBase of output type is Float; otherwise, it is delegated to the default method</returns>
        public virtual IConvertible Compute(BigInteger arg1, CLType outputType)
        {
            if (outputType != null && outputType.equals(new CLType("Float")))
            {
                // The double overload receives the value converted from BigInteger, so the result
                // is a Float even for an integer argument.
                return Compute(BigInteger.ToDouble(arg1));
            }
            else
            {
                return Compute(arg1);
            }
        }

        /// <summary>
        /// method for double operator argument taking an outputType as additional paramter.
        /// </summary>
        /// <param name="arg1">a double</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result as double and delegates with ignored outputType to the default method</returns>
        public virtual IConvertible Compute(double arg1, CLType outputType)
        {
            return Compute(arg1);
        }

        /// <summary>
        /// default method for Rational operator argument
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns>construct a CLCall wrapping the operator as unary application of a CLCall applicatively to the CLRational literal corresponding to the argument</returns>
        public virtual IConvertible Compute(Rational arg1)
        {
            // Rationals are not evaluated; the result is the symbolic call op(r) wrapped in a
            // Constant.
            return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(new CLRational(arg1))));
        }

        /// <summary>
        /// method for Rational operator argument taking an outputType as additional paramter.
        /// </summary>
        /// <param name="arg1">a Rational</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result is delegated with ignored outputType to the default method</returns>
        public virtual IConvertible Compute(Rational arg1, CLType outputType)
        {
            return Compute(arg1);
        }

        /// <summary>
        /// default method for ComplexNumber operator argument
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns>construct a CLCall wrapping the operator as unary application of a CLCall applicatively to the CLComplexNumber literal corresponding to the argument</returns>
        public virtual IConvertible Compute(ComplexNumber arg1)
        {
            return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(new CLComplexNumber(arg1))));
        }

        /// <summary>
        /// method for ComplexNumber operator argument taking an outputType as additional paramter.
        /// </summary>
        /// <param name="arg1">a ComplexNumber</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result is delegated with ignored outputType to the default method</returns>
        public virtual IConvertible Compute(ComplexNumber arg1, CLType outputType)
        {
            return Compute(arg1);
        }

        /// <summary>
        /// default method for Constant operator argument
        /// </summary>
        /// <param name="arg1"></param>
        /// <returns>construct a CLCall wrapping the operator as unary application of a CLCall applicatively to the expression wrapped in the argument</returns>
        public virtual IConvertible Compute(Constant arg1)
        {
            // The Constant's inner expression becomes the call's argument, so op(Constant(e))
            // yields op(e).
            return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1.Value)));
        }

        /// <summary>
        /// method for Constant operator argument taking an outputType as additional paramter.
        /// </summary>
        /// <param name="arg1">a Constant</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result is delegated with ignored outputType to the default method</returns>
        public virtual IConvertible Compute(Constant arg1, CLType outputType)
        {
            return Compute(arg1);
        }

        /// <summary>
        /// computes the result of an operator application to an CLExpression
        /// 
        /// if the argument is either a CLRational, a CLComplexNumber, a CLFloatLiteral, or a CLIntegerLiteral,
        /// the selceted overloaded method will be computed and the corresponding wrapped CLExpression will be returned.
        /// Otherwise, the unwrapped or wrapped argument is passed to the corresponding overloaded method and the result
        /// wrapped in a CLExpression is returned.
        /// 
        /// if the output type is not null the value computed for the argument will be converted to the  a method corresponding to the type base of the outputType.
        /// </summary>
        /// <param name="arg1">argument of an operator application</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>a wrapped result of out of the type indicated by outputType. If the selected overloaded method returns a CLExpression, this CLExpression is returned. If the selected overloaded method returns a IConvertible,
        /// a CLCall corresponding to the operator applied applicatively to the result if is constructed on behalf of the method used and CLExpression of that type is returned.</returns>
        public virtual CLExpression Compute0(CLExpression arg1, CLType outputType)
        {
            CLExpression res = null;
            IConvertible computedValue = null;
            // Numeric literals go through ComputeN. If no number can be extracted, computedValue stays
            // null and the symbolic fallback below applies.
            if (arg1 is CLNumberValue)
            {
                IConvertible val = CLNumberValue.GetNumber((CLNumberValue)arg1);
                if (val != null)
                {
                    computedValue = ComputeN(val, outputType);
                }
            }
            else
            {
                // CLNull skips computation here and is mapped to CLNull below.
                if (!(arg1 is CLNull))
                {
                    computedValue = Compute(new Constant(arg1), outputType);
                }
            }
            if (computedValue != null)
            {
                res = CLNumberValue.GetCLNumberValue(computedValue);
                // When the result is not a number, it must be a Constant. Any other IConvertible
                // throws InvalidCastException on the cast.
                if (res == null)
                {
                    res = ((Constant)computedValue).Value;
                }
            }
            else if (arg1.equals(new CLNull()))
            {
                res = new CLNull();
            }
            else
            {
                // Anything not computed becomes the unevaluated call op(arg).
                res = new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(arg1));
            }
            return res;
        }

        /// <summary>
        /// computes the result of an operator application to either CLRational, CLComplexNumber, a CLFloatLiteral, or a CLIntegerLiteral
        /// 
        /// The corresponding overloaded method will be called. If the result is  Constant wrapping a CLNumberValue,
        /// the wrapped CLNumberValue is returned. Otherwise, the result is returned.
        /// 
        /// if the output type is not null the value computed for the argument will be converted to the  a method corresponding to the type base of the outputType.
        /// </summary>
        /// <param name="arg1">argument of an operator application</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the result of the corresponding overloaded method. If the corresponding overloaded method returned a Constant wrapping a CLNumberValue, the wrapped CLNumberValue instead</returns>
        public virtual IConvertible ComputeN(IConvertible arg1, CLType outputType)
        {
            IConvertible res = null;
            if (arg1 != null)
            {
                // A long is promoted to BigInteger so that it also passes through the BigInteger
                // overload with outputType. Types not listed give null.
                if (arg1 is BigInteger)
                {
                    res = Compute((BigInteger)arg1, outputType);
                }
                else if (arg1 is long)
                {
                    res = Compute(new BigInteger((long)arg1), outputType);
                }
                else if (arg1 is double)
                {
                    res = Compute((double)arg1, outputType);
                }
                else if (arg1 is Rational)
                {
                    res = Compute((Rational)arg1, outputType);
                }
                else if (arg1 is ComplexNumber)
                {
                    res = Compute((ComplexNumber)arg1, outputType);
                }
                else if (arg1 is Constant)
                {
                    res = Compute((Constant)arg1, outputType);
                }
            }
            // A Constant wrapping a number is unwrapped into the raw number, so Compute0 turns it
            // back into a number literal.
            if (res is Constant && ((Constant)res).Value is CLNumberValue)
            {
                return CLNumberValue.GetNumber((CLNumberValue)((Constant)res).Value);
            }
            else
            {
                return res;
            }
        }

        /// <summary>
        /// recursively computes the result of an operator application to an CLExpression residing on the leafs frontier of an argument
        /// 
        /// the argument is passed to {@link #Compute0(CLExpression, CLType)}. It the result is not null, the wrapped CLExpression is returned.
        /// Otherwise, the argument is a CLAggregate. In this case, {@link #Compute0(CLExpression, CLType)} is recursively applied to each leaf
        /// residing on the leafs frontier of the argument.
        /// 
        /// if the output type is not null the value computed for the argument will be converted to the  a method corresponding to the type base of the outputType.
        /// </summary>
        /// <param name="arg1">argument of an operator application</param>
        /// <param name="outputType">the imposed output type</param>
        /// <returns>the wrapped result of applying the operator as tree construction op if its leafs frontier is non-empty. Otherwise the result of a previous computation prototyped as {@link #Compute0(CLExpression, CLType)}</returns>
        public virtual CLExpression Compute(CLExpression arg1, CLType outputType)
        {
            CLExpression res = null;
            // Aggregates are mapped element by element; nested aggregates recurse the same way.
            if (!(arg1 is CLAggregate))
            {
                res = Compute0(arg1, outputType);
            }
            else
            {
                ArrayList args = ArrayList.Synchronized(new ArrayList(10));
                CLIndex firstIndex = (arg1.Type != null) ? (CLIndex)arg1.Type.Indices.Indices[0] : null;
                ArrayList aggs = ((CLAggregate)arg1).Sequence.Expressions;
                for (int i = 0; i < aggs.Count; i++)
                {
                    args.Add(Compute((CLExpression)aggs[i], outputType));
                }
                res = new CLAggregate(new CLExpressionSeq(args));
                if (arg1.Type != null)
                {
                    CLType resType = null;
                    if (outputType != null)
                    {
                        // The result keeps the argument's index shape. Its base type is
                        // outputType's base, or Number when no output type is imposed.
                        resType = new CLType(outputType.GetTypeBase(), (CLIndexSeq)arg1.Type.Indices.Clone());
                    }
                    else
                    {
                        resType = new CLType("Number", (CLIndexSeq)arg1.Type.Indices.Clone());
                    }
                    res.Type = resType;
                }
            }
            return res;
        }

        /// <summary>
        /// Computes the result of an operator application to argumentValues.
        /// </summary>
        /// <param name="context">  evaluation context</param>
        /// <param name="name">     operator name</param>
        /// <param name="argumentValues"> expression representation for the set of the argument(s) or an empty container</param>
        /// <param name="argContext"> for call-by-reference: context in which the variable denoted by the argument is binded or null for call-by-type or call-by-value</param>
        /// <returns>context with the result binded</returns>
        public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
        {
            return Call(context, name, argumentValues, argContext, null);
        }

        /// <summary>
        /// Computes the result of an operator application to argumentValues and imposes outputType.
        /// </summary>
        /// <param name="context">  evaluation context</param>
        /// <param name="name">     operator name</param>
        /// <param name="argumentValues"> expression representation for the set of the argument(s) or an empty container</param>
        /// <param name="argContext"> for call-by-reference: context in which the variable denoted by the argument is binded or null for call-by-type or call-by-value</param>
        /// <param name="outputType"> imposed output type of the result or null for polymorphic coerion overloading</param>
        /// <returns>context with the result binded</returns>
        public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext, CLType outputType)
        {
            IEnumerator argValueEnum = argumentValues.Expressions.GetEnumerator();
            CLExpression ans = null;
            // Exactly one argument is accepted; zero or several throw.
            if (argValueEnum.MoveNext() && argumentValues.Expressions.Count == 1)
            {
                CLExpression argument = (CLExpression)argValueEnum.Current;
                ans = Compute(argument, outputType);
                if (ans == null)
                {
                    ans = new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(argument));
                }
            }
            else
            {
                throw new KernelException("Expecting one parameters for unary operator!");
            }
            context.Answer = ans;
            // The result is in the caller's context.Answer; the returned context is a fresh empty
            // one.
            return new Context("");
        }

        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
        }
    }
}
