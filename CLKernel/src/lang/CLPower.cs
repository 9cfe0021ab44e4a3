/*
 * Implements the interpreter's power operator for every numeric representation it supports: longs,
 * BigIntegers, doubles, long-pair fractions, Rational, ComplexNumber and symbolic Constant
 * operands. Integer exponents are evaluated exactly with BigInteger pow, and negative exponents
 * become reciprocals, turning into Rational values when the result is not ±1. For fractional
 * exponents it takes exact roots through CLIntegerLiteral.root when it can; otherwise it builds
 * symbolic call expressions named by this operator's ToString(). Negative bases get a cos+i·sin
 * factor. Complex powers use repeated squaring, polar form or exp(w·log z), and lean on the
 * ComputeN methods of CLMult, CLDivide, CLCos, CLSin, CLExp and CLLog.
 */
using System;
using coach.CLKernel.math;

namespace coach.CLKernel.lang
{ 
    /// <summary>
    /// the core language power operator defintion
    /// </summary>
    [System.Serializable]
    public class CLPower : CLBinaryOperator
    {
        public CLPower() {}

        /// <summary>
        /// Gets the String of the identifier 'power'.
        /// </summary>
        /// <param name="lang"></param>
        /// <returns>String 'power'</returns>
        public override String GetString(LangContext lang)
        {
            // The lang argument is ignored, so the operator's name is the same in every language
            // context.
            return "power";
        }

        /// <summary>
        /// Computes a BigInteger result from a long X to a long power, R = X^POW.
        /// </summary>
        /// <param name="arg1">the base long</param>
        /// <param name="arg2">the long exponent</param>
        /// <returns>the BigInteger result</returns>
        public override IConvertible Compute(long arg1, long arg2)
        {
            // Both longs are widened to BigInteger so the result cannot overflow a long. For
            // example, 2 and 70 give the exact value 2^70, and a negative exponent comes back as a
            // Rational from the overload below.
            return Compute(new BigInteger(arg1),new BigInteger(arg2));
        }

        /// <summary>
        /// Computes a BigInteger result from a BigInteger X to a BigInteger power, R = X^POW.
        /// </summary>
        /// <param name="arg1">the base BigInteger</param>
        /// <param name="arg2">the BigInteger exponent</param>
        /// <returns>the BigInteger result</returns>
        public override IConvertible Compute(BigInteger arg1, BigInteger arg2)
        {
            // The exponent is narrowed to int because pow takes an int here. Only the base keeps
            // arbitrary size.
            int exponent = BigInteger.ToInt32(arg2);
            // A zero exponent returns 1 for every base, including a base of 0.
            if(exponent == 0)
                return new BigInteger(1);
            if(exponent > 0)
                return arg1.pow(exponent);
            else {
                // A negative exponent is handled by raising the base to the positive power and
                // then taking the reciprocal. For example, 2 and -3 give positivePower 8 and the
                // result Rational(1, 8).
                BigInteger positivePower = arg1.pow(-exponent);
                // 1 and -1 are their own reciprocals, so they are returned as plain integers
                // instead of a 1/1 or 1/-1 Rational.
                if(positivePower.Equals(new BigInteger(1)))
                    return new BigInteger(1);
                else if(positivePower.Equals(new BigInteger(-1)))
                    return new BigInteger(-1);
                else
                    return new Rational(new BigInteger(1),positivePower);
            }
        }

        /// <summary>
        /// Computes a double result from a double X to a double power, R = X^POW.
        /// </summary>
        /// <param name="arg1">the base double</param>
        /// <param name="arg2">the double exponent</param>
        /// <returns>the double result</returns>
        public override IConvertible Compute(double arg1, double arg2)
        {
            try {
                // Math.Pow reports domain problems as values rather than exceptions: Pow(-8,
                // 1.0/3) is NaN. Such NaN and infinity results are passed through; only an
                // ArithmeticException is mapped to 0.0.
                return System.Math.Pow(arg1,arg2); 
            }
            catch(System.ArithmeticException) {
                return 0.0;
            }
        }

        /// <summary>
        /// pow over rational numbers
        /// </summary>
        /// <param name="arg1Num"></param>
        /// <param name="arg1Den"></param>
        /// <param name="arg2Num"></param>
        /// <param name="arg2Den"></param>
        /// <returns></returns>
        public override long[] Compute(long arg1Num, long arg1Den, long arg2Num, long arg2Den)
        {
            // res[0] holds the numerator and res[1] the denominator of the resulting fraction.
            long[] res = new long[2];
            if(arg2Den == 1) { // pow integer only
                if(arg2Num >= 0) {
                    // Each part is raised with the long overload, which works in BigInteger, and
                    // is then converted back to long.
                    res[0] = Convert.ToInt64(Compute(arg1Num,arg2Num));
                    res[1] = Convert.ToInt64(Compute(arg1Den,arg2Num));
                }
                else { // neg pow
                    // A negative exponent swaps the roles of the parts, since (a/b)^-n = b^n/a^n.
                    // For example, (2/3)^-2 gives 9/4.
                    res[0] = Convert.ToInt64(Compute(arg1Den,-arg2Num));
                    res[1] = Convert.ToInt64(Compute(arg1Num,-arg2Num));
                }
                // divide by gcd
                long gcd = CLIntegerLiteral.gcd(res[0],res[1]);
                // This reduces inputs that were not already in lowest terms. For example, (4/6)^1
                // gives 4 and 6, the gcd is 2, and the result is 2/3.
                res[0] = res[0]/gcd;
                res[1] = res[1]/gcd;
            }
            else {
                // Exponents that are not integers are not evaluated by this overload. It returns
                // the fixed fraction 0/1.
                res[0] = 0;
                res[1] = 1;
            }
            return res;
        }


        /// <summary>
        /// pow over Rational numbers, BigIntegers and BigDecimals
        /// </summary>
        /// <param name="arg1">the Rational number to be powered</param>
        /// <param name="arg2"></param>
        /// <param name="outputType"> </param>
        /// <returns></returns>
        public override IConvertible Compute(Rational arg1, Rational arg2, CLType outputType)
        {
            BigInteger arg1Num = arg1.Numerator;
            BigInteger arg1Den = arg1.Denominator;
            BigInteger arg2Num = arg2.Numerator;
            BigInteger arg2Den = arg2.Denominator;
            if(arg2Den.Equals(new BigInteger(1))) { // pow integer only
                // Only the magnitude of the exponent is used for pow. A negative sign is applied
                // afterwards by swapping the numerator and denominator.
                int power = BigInteger.ToInt32(arg2Num);
                if(power < 0)
                    power = -power;
                BigInteger numerator = arg1Num.pow(power);
                BigInteger denominator = arg1Den.pow(power);
                // reconstruct the sign:
                if(arg2Num < 0) {
                    BigInteger temp = numerator;
                    numerator = denominator;
                    denominator = temp;
                }
                // The result is reduced and comes back as a BigInteger when the denominator
                // becomes 1. For example, (2/3)^-2 gives 4 and 9, swapped to 9/4, which stays a
                // Rational; (6/2)^2 gives 36/4, which reduces to the integer 9.
                BigInteger gcd = numerator.gcd(denominator);
                BigInteger num = numerator/gcd;
                BigInteger den = denominator/gcd;
                if(den.Equals(new BigInteger(1)))
                    return num;
                else
                    return new Rational(num,den);
            }
            else {
                // For an exponent p/q, the code takes the q-th root of the base's absolute
                // numerator and absolute denominator. The sign of the base is handled separately
                // further down.
                CLIntegerLiteral arg1Num_clil = new CLIntegerLiteral(arg1Num.abs());
                IConvertible argNum_root = arg1Num_clil.root(BigInteger.ToInt32(arg2Den));

                CLIntegerLiteral arg1Den_clil = new CLIntegerLiteral(arg1Den.abs());
                IConvertible argDen_root = arg1Den_clil.root(BigInteger.ToInt32(arg2Den));
                
                IConvertible efficientRes = null;
                // A BigInteger root is taken as exact. When both roots are exact, the whole result
                // can be formed from integers.
                if(argNum_root != null && argDen_root != null
                    && argNum_root is BigInteger && argDen_root is BigInteger) {
                    int power = BigInteger.ToInt32(arg2Num);
                    if(power < 0)
                        power = -power;
                    // With a denominator root of 1, the result is the numerator root raised to
                    // |p|. For example, 8^(2/3) gives root 2 and the result 4, and 8^(-2/3) gives
                    // 1/4.
                    if(argDen_root.Equals(new BigInteger(1))) {
                        efficientRes = ((BigInteger)argNum_root).pow(new BigInteger(power));
                        if(arg2Num < 0)
                            efficientRes = new Rational(new BigInteger(1),(BigInteger)efficientRes);
                    }
                    else {
                        // Both roots are exact here, as in (4/9)^(3/2): the roots 2 and 3 give
                        // 8/27, and a negative exponent swaps this to 27/8.
                        BigInteger numerator = ((BigInteger)argNum_root).pow(new BigInteger(power));
                        BigInteger denominator = ((BigInteger)argDen_root).pow(power);
                        // reconstruct the sign:
                        if(arg2Num < 0) {
                            BigInteger temp = numerator;
                            numerator = denominator;
                            denominator = temp;
                        }
                        BigInteger gcd = numerator.gcd(denominator);
                        BigInteger num = numerator/gcd;
                        BigInteger den = denominator/gcd;
                        if(den.Equals(new BigInteger(1)))
                            efficientRes = num;
                        else
                            efficientRes = new Rational(num,den);
                    }
                } // some efficient representation
                else if(argNum_root != null) {
                    // Only the numerator root is usable here, so the denominator stays symbolic.
                    // For example, (4/3)^(1/2) becomes divide(2, power-call(3, 1/2)). A negative
                    // exponent replaces the integer with the Rational 1/root^|p|.
                    if(BigInteger.ToInt32(arg2Num) >= 0) 
                        efficientRes = new Constant(new CLCall(new CLIdentifier("divide"),
                            new CLExpressionSeq(new CLIntegerLiteral(((BigInteger)argNum_root).pow(arg2Num)),
                            new CLCall(new CLIdentifier(ToString()),
                            new CLExpressionSeq(arg1Den_clil,
                            new CLRational(arg2))))));
                    else
                        efficientRes = new Constant(new CLCall(new CLIdentifier("divide"),
                            new CLExpressionSeq(new CLRational(new Rational(new BigInteger(1),((BigInteger)argNum_root).pow(-arg2Num))),
                            new CLCall(new CLIdentifier(ToString()),
                            new CLExpressionSeq(arg1Den_clil,
                            new CLRational(arg2))))));
                } // num is root rep
                else if(argDen_root != null) {
                    // A denominator root of 1 means only the numerator needs the symbolic power
                    // call, with the exponent left unchanged.
                    if(((BigInteger)argDen_root).Equals(new BigInteger(1))) {
                        efficientRes = new Constant(new CLCall(new CLIdentifier(ToString()),
                            new CLExpressionSeq(arg1Num_clil,
                            new CLRational(arg2))));
                    }
                    else {
                        // Here the denominator root is exact but the numerator root is not. For
                        // example, (2/9)^(1/2) becomes the symbolic power of 2 divided by 3. A
                        // negative exponent divides by 1/3^|p| instead.
                        if(arg2Num >= 0) {
                            efficientRes = new Constant(new CLCall(new CLIdentifier("divide"),
                                new CLExpressionSeq(new CLCall(new CLIdentifier(this.ToString()),
                                new CLExpressionSeq(arg1Num_clil,
                                new CLRational(arg2))),
                                new CLIntegerLiteral(((BigInteger)argDen_root).pow(arg2Num)))));
                        }
                        else {
                            efficientRes = new Constant(new CLCall(new CLIdentifier("divide"),
                                new CLExpressionSeq(new CLCall(new CLIdentifier(ToString()),
                                new CLExpressionSeq(arg1Num_clil,
                                new CLRational(arg2))),
                                new CLRational(new Rational(new BigInteger(1),((BigInteger)argDen_root).pow(-arg2Num))))));
                        }
                    }
                } // den only rep
                else {
                    // Neither root is exact, so the power of |base| is kept symbolic.
                    efficientRes = new Constant(new CLCall(new CLIdentifier(ToString()),
                        new CLExpressionSeq(new CLRational(new Rational(arg1Num.abs(), arg1Den.abs())),
                        new CLRational(arg2))));
                }

                // The base is negative when the signs of its numerator and denominator differ. The
                // magnitude result is then multiplied by e^(iπ·exponent) = cos(π·exponent) +
                // i·sin(π·exponent). For example, (-8)^(1/3) gives 2 · (cos(π/3) + i·sin(π/3)).
                if(BigInteger.Sign(arg1Num) * BigInteger.Sign(arg1Den) == -1) {
                    // neg class => make comp with ei2pi*power
                    IConvertible cos_res = new CLCos().ComputeN(new CLMult().ComputeN(arg2, new Constant(new CLPi()), outputType), outputType);
                    IConvertible sin_res = new CLSin().ComputeN(new CLMult().ComputeN(arg2, new Constant(new CLPi()), outputType), outputType);
                    IConvertible signFactor = new ComplexNumber(cos_res,sin_res);
                    // When the sine comes out as exactly 0, only the cosine factor is used, so the
                    // product stays real.
                    if(sin_res.Equals(new BigInteger(0)))
                        signFactor = cos_res;
                    return new CLMult().ComputeN(efficientRes,signFactor,outputType);
                }
                else
                    return(efficientRes);
            }
        }

        /// <summary>
        /// pow over ComplexNumbers
        /// </summary>
        /// <param name="arg1"></param>
        /// <param name="arg2"></param>
        /// <param name="outputType"> </param>
        /// <returns></returns>
        public override IConvertible Compute(ComplexNumber arg1, ComplexNumber arg2, CLType outputType)
        {
            IConvertible arg1Real = arg1.RealPart;
            IConvertible arg1Imag = arg1.ImaginaryPart;
            IConvertible arg2Real = arg2.RealPart;
            IConvertible arg2Imag = arg2.ImaginaryPart;
            // Only exponents with a zero imaginary part get special treatment. All other cases
            // fall through to the general exp/log formula at the end.
            if(arg2Imag.Equals(new BigInteger(0))) {
                if(arg2Real.Equals(new BigInteger(1)))
                    return (arg1);
                else if(arg2Real.Equals(new BigInteger(0))) {
                    // 0^0 = 1
                    if(!arg1Real.Equals(new BigInteger(0)) || !arg1Imag.Equals(new BigInteger(0)))
                        return new BigInteger(1);
                }
                // i squared is recognised either by the ComplexI type or by the parts 0 and 1, and
                // returns -1.
                if(arg1 is ComplexI && arg2Real.Equals(new BigInteger(2)) || (arg1Real.Equals(new BigInteger(0)) && arg1Imag.Equals(new BigInteger(1)) && arg2Real.Equals(new BigInteger(2))))
                    return new BigInteger(-1);
                else if(arg1Imag.Equals(new BigInteger(0)))
                    return new CLPower().ComputeN(arg1Real,arg2Real,outputType);
                else if(arg2Real is BigInteger) {
                    // A negative integer exponent is computed as 1 / z^|n|, which then follows the
                    // positive-exponent paths.
                    if(BigInteger.Sign((BigInteger)arg2Real) == -1) {
                        return new CLDivide().ComputeN(new BigInteger(1),
                            new CLPower().ComputeN(arg1,-(BigInteger)arg2Real,outputType),
                            outputType);
                    }
                    else if(((BigInteger)arg2Real%new BigInteger(2)).Equals(new BigInteger(0))) {
                        // Even exponents square the half power, so z^6 = (z^3)^2. The odd step
                        // then gives z^3 = z·z^2, and z^2 = (z^1)^2 ends at the exponent-1
                        // shortcut above.
                        BigInteger halfPowers = ((BigInteger)arg2Real/(new BigInteger(2)));
                        IConvertible halfPower = new CLPower().ComputeN(arg1,halfPowers,outputType);
                        return new CLMult().ComputeN(halfPower,halfPower,outputType);
                    }
                    else
                        return new CLMult().ComputeN(arg1,
                            new CLPower().ComputeN(arg1,(BigInteger)arg2Real-new BigInteger(1),outputType),
                            outputType);
                }
                else if(arg2Real is Rational) {
                    // A rational exponent r uses polar form: |z|^r · (cos(rφ) + i·sin(rφ)), with φ
                    // taken from CLPhi. For example, i^(1/2) has modulus 1 and φ = π/2, giving
                    // cos(π/4) + i·sin(π/4).
                    IConvertible modulus = new CLAbs().ComputeN(arg1,outputType);
                    IConvertible canonic_res = ComputeN(modulus,arg2Real,outputType);
                    IConvertible canonic_arg = new CLMult().ComputeN(arg2Real,new CLPhi().ComputeN(arg1,outputType),outputType);
                    IConvertible cos_res = new CLMult().ComputeN(canonic_res,new CLCos().ComputeN(canonic_arg,outputType),outputType);
                    IConvertible sin_res = new CLMult().ComputeN(canonic_res,new CLSin().ComputeN(canonic_arg,outputType),outputType);
                    if(sin_res.Equals(new BigInteger(0)))
                        return cos_res;
                    return (new ComplexNumber(cos_res,sin_res));
                }
            }
            // This general case, e^(w·log z), covers complex exponents and real exponents that are
            // neither BigInteger nor Rational, such as doubles.
            return new CLExp().ComputeN(new CLMult().ComputeN(arg2,new CLLog().ComputeN(arg1,outputType),outputType),outputType);
        }


        /// <summary>
        /// Simplifies symbolic powers by pattern-matching the expression trees of both operands,
        /// and otherwise builds an unevaluated power call.
        /// </summary>
        public override IConvertible Compute(Constant arg1, Constant arg2, CLType outputType) {
            CLExpression arg1Val = arg1.Value;
            CLExpression arg2Val = arg2.Value;
            // x^0 gives 1 unless the base is the literal 0. x^1 returns the base Constant itself,
            // and 1^x gives 1.
            if(arg2Val.equals(new CLIntegerLiteral(0)) && !arg1Val.equals(new CLIntegerLiteral(0)))
                return new BigInteger(1);
            if(arg2Val.equals(new CLIntegerLiteral(1)))
                return arg1;
            if(arg1Val.equals(new CLIntegerLiteral(1)))
                return new BigInteger(1);
            // x^n^m = x^(n*m)
            if(arg1Val is CLCall && ((CLCall)arg1Val).CallObject.ToString().Equals("power")) {
                // The inner call's two arguments are its base and exponent. The exponents are
                // multiplied with CLMult.Compute0, and the power is rebuilt with CLPower.Compute0.
                CLExpression newBase = (CLExpression)((CLCall)arg1Val).Arguments.Expressions[0];
                CLExpression newExponent = (CLExpression)((CLCall)arg1Val).Arguments.Expressions[1];
                CLExpression productOfExponents = new CLMult().Compute0(newExponent,arg2Val,outputType);
                return new Constant(new CLPower().Compute0(newBase,
                    productOfExponents,
                    outputType));
            }
            // (pow((-x),2*n) = pow(x,2*n)
            if(arg2Val is CLIntegerLiteral && ((CLIntegerLiteral)arg2Val).Even) {
                // A base written as subtract(0, x) is a negation, so an even exponent drops it: (0
                // - x)^4 becomes x^4.
                if(arg1Val is CLCall && ((CLCall)arg1Val).CallObject.ToString().Equals("subtract")) {
                    CLExpression minuend = (CLExpression)((CLCall)arg1Val).Arguments.Expressions[0];
                    if(minuend.equals(new CLIntegerLiteral(0))) {
                        CLExpression negated = (CLExpression)((CLCall)arg1Val).Arguments.Expressions[1];
                        return new Constant(new CLPower().Compute0(negated,arg2Val,outputType));
                    }
                }
                // A square root raised to an even exponent 2k reduces to the radicand to the k-th
                // power. For example, sqrt(5)^4 becomes 5^2.
                if(arg1Val is CLCall && ((CLCall)arg1Val).CallObject.ToString().Equals("sqrt")) {
                    CLExpression radicand = (CLExpression)((CLCall)arg1Val).Arguments.Expressions[0];
                    return new Constant(new CLPower().Compute0(radicand,new CLIntegerLiteral(((CLIntegerLiteral)arg2Val).Integer/new BigInteger(2)),outputType));
                }   
            }
            // No rule matched, so an unevaluated call is returned, named by this operator's
            // ToString() and holding both original operand expressions.
            return (new Constant(new CLCall(new CLIdentifier(this.ToString()),
                           new CLExpressionSeq(arg1.Value,
                           arg2.Value))));
        }
    }
}
