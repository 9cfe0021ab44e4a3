/*
 * Rewrites arithmetic expression trees as a sum of monomials. Split flattens additions and
 * subtractions into summands, Factor flattens products and quotients into factors, and Base and
 * Exponent read each factor as a power. Simplify then folds numeric factors into a coefficient and
 * merges equal bases by adding their exponents. It then combines monomials with the same factor
 * set, found through EqualAsExpressionSet, and rebuilds a nested sum of products through the
 * language operators' Compute0. Complex literals get their symbolic parts simplified, and Call
 * exposes all of this as the library operator simplify.
 */
namespace coach.CLKernel.utilities
{
    using System;
    using System.Collections;
    using coach.CLKernel.lang;

    [Serializable]
    public class CLSimplify: CLLibOperator
    {
        public CLSimplify() { }
        
        override public String GetString(LangContext lang)
        {
            return "simplify";
        }

        /// <summary>
        /// Only the first argument is simplified, and the result goes into context.Answer. An empty
        /// argument list raises KernelException, and the returned Context is new and empty.
        /// </summary>
        override public Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
        {
            try 
            {
                IEnumerator argumentValueIter = argumentValues.Expressions.GetEnumerator();

                if (argumentValueIter.MoveNext())
                {
                    CLExpression exp1 = (CLExpression)argumentValueIter.Current;
                    context.Answer = Simplify(exp1);
                }
                else
                {
                    throw new KernelException();
                }

            }
            catch (InvalidCastException)
            {
                throw new KernelException("Argument not an expression");
            }

            return new Context("");
        }


        public static CLExpression Simplify(CLExpression exp)
        {
            // For complex literals, each Constant part is simplified and unwrapped to a plain
            // number when it reduces to one.
            if (exp is CLComplexNumber)
            {
                ComplexNumber cn = ((CLComplexNumber)exp).ComplexNumber;

                System.IConvertible realNum = cn.RealPart;
                System.IConvertible imgNum = cn.ImaginaryPart;

                if (imgNum is Constant)
                {
                    CLExpression simplifiedImag = Simplify(((Constant)imgNum).Value);
                    if (simplifiedImag is CLNumberValue)
                    {
                        imgNum = CLNumberValue.GetNumber((CLNumberValue)simplifiedImag);
                    }
                    else
                    {
                        imgNum = new Constant(simplifiedImag);
                    }
                }


                if (realNum is Constant)
                {
                    CLExpression simplifiedReal = Simplify(((Constant)realNum).Value);
                    if (simplifiedReal is CLNumberValue)
                    {
                        realNum = CLNumberValue.GetNumber((CLNumberValue)simplifiedReal);
                    }
                    else
                    {
                        // When the imaginary part is zero, a real part that stays symbolic is
                        // returned on its own rather than wrapped as a complex number.
                        if (imgNum.Equals(new BigInteger(0)))
                        {
                            return simplifiedReal;
                        }
                        realNum = new Constant(simplifiedReal);
                    }
                }
                return new CLComplexNumber(new ComplexNumber(realNum, imgNum));
            }
            else if (exp is CLCall)
            {
                String calledObject = (((CLCall)exp).CallObject).ToString();
                // Only these four operators are expanded; any other call, and any expression that
                // is not a call, is returned unchanged.
                if (calledObject.Equals("add") || calledObject.Equals("subtract") || calledObject.Equals("mult") || calledObject.Equals("divide"))
                {
                    ArrayList summands = Split(exp);
                    ArrayList newCoefficients = ArrayList.Synchronized(new ArrayList(10));
                    ArrayList newMonoms = ArrayList.Synchronized(new ArrayList(10));

                    // Each summand becomes a coefficient plus a list of non-numeric factors. For
                    // example, x + x yields two monomials [x], each with coefficient 1.
                    for (int i = 0; i < summands.Count; i++)
                    {// for each summand
                        ArrayList currFactorList = Factor((CLExpression)summands[i]);

                        CLNumberValue coefficient = new CLIntegerLiteral(1);
                        for (int j = 0; j < currFactorList.Count; j++)
                        {//for each termOne
                            // Each factor is split into base and exponent so that the base can be
                            // simplified and re-factored by itself.
                            CLExpression currBase = Base((CLExpression)currFactorList[j]);
                            CLExpression currExponent = Exponent((CLExpression)currFactorList[j]);
                            CLExpression simplifiedBase = Simplify(currBase);
                            // A zero base raised to a nonzero exponent zeroes the whole summand.
                            // Emptying the factor list ends this loop, and the zero coefficient
                            // drops the summand further down.
                            if (simplifiedBase.equals(new CLIntegerLiteral(0)) && !currExponent.equals(new CLIntegerLiteral(0)))
                            {
                                coefficient = new CLIntegerLiteral(0);
                                currFactorList = ArrayList.Synchronized(new ArrayList(10));
                            }
                            else
                            {
                                // The factor at j is replaced in place by the factors of its
                                // simplified base. Each is raised to the original exponent unless
                                // that exponent is 1, and j advances past every inserted item.
                                ArrayList simplifiedBaseFactoredList = Factor(simplifiedBase);
                                currFactorList.RemoveAt(j);
                                for (int k = 0; k < simplifiedBaseFactoredList.Count; k++)
                                {
                                    if (!currExponent.equals(new CLIntegerLiteral(1)))
                                    {
                                        currFactorList.Insert(j, new CLPower().Compute((CLExpression)simplifiedBaseFactoredList[k], currExponent, null));
                                    }
                                    else
                                    {
                                        currFactorList.Insert(j, (CLExpression)simplifiedBaseFactoredList[k]);
                                    }
                                    j++;
                                }
                                // Undoes the last increment so that the loop's own j++ lands on
                                // the first factor after the inserted ones.
                                j--;
                            }
                        }

                        for (int j = 0; j < currFactorList.Count; j++)
                        {//for each termOne, associating coefficient
                            CLExpression multResult = null;
                            // Numeric literals are multiplied into the coefficient and removed,
                            // and j steps back to revisit the shifted slot. If the product is not
                            // a plain number, the factor stays in the list.
                            if (currFactorList[j] is CLIntegerLiteral || currFactorList[j] is CLFloatLiteral || currFactorList[j] is CLRational)
                            {

                                multResult = new coach.CLKernel.lang.CLMult().Compute0(coefficient, (CLNumberValue)currFactorList[j], null);
                                if (multResult is CLNumberValue)
                                {
                                    coefficient = (CLNumberValue)multResult;
                                    currFactorList.RemoveAt(j);
                                    j--;
                                }
                                else
                                {
                                    multResult = null;
                                }
                            }

                            // Merges every later factor with the same base into this one by adding
                            // exponents. x * x becomes x^2, and x / x, which Factor turns into x
                            // and x^-1, reaches exponent 0.
                            if (multResult == null)
                            {
                                CLExpression termOneBase = Base((CLExpression)currFactorList[j]);
                                for (int k = j + 1; k < currFactorList.Count; k++)
                                {//for each termTwo
                                    if (termOneBase.equals(Base((CLExpression)currFactorList[k])))
                                    {//this associates exponents of two terms with the same base

                                        CLExpression expOne = Exponent((CLExpression)currFactorList[j]);
                                        CLExpression expTwo = Exponent((CLExpression)currFactorList[k]);
                                        CLExpression exponentsAdded = null;
                                        // The summed exponent is simplified so that 1 and 0 can be
                                        // recognised: exponent 1 keeps the bare base, and exponent
                                        // 0 becomes the literal 1.
                                        CLExpression newExponent = Simplify(new CLAdd().Compute0(expOne, expTwo, null));
                                        if (newExponent.equals(new CLIntegerLiteral(1)))
                                        {
                                            exponentsAdded = termOneBase;
                                        }
                                        else if (newExponent.equals(new CLIntegerLiteral(0)))
                                        {
                                            exponentsAdded = new CLIntegerLiteral(1);
                                        }
                                        else
                                        {
                                            exponentsAdded = new coach.CLKernel.lang.CLPower().Compute0(termOneBase, newExponent, null);
                                        }

                                        if (exponentsAdded != null)
                                        {
                                            currFactorList[j] = exponentsAdded;
                                            currFactorList.RemoveAt(k);
                                            k--;

                                            // A merged factor of 1 contributes nothing, so it is
                                            // removed. j steps back and the search for this base
                                            // ends, so the factor that shifted into position j is
                                            // examined next.
                                            if (exponentsAdded.equals(new CLIntegerLiteral(1)))
                                            {
                                                currFactorList.RemoveAt(j);
                                                j--;
                                                break;
                                            }
                                        }
                                    }
                                }
                            }
                        }
                        // Summands with a zero coefficient vanish. An empty factor list with a
                        // nonzero coefficient stands for a plain number.
                        if (!coefficient.equals(new CLIntegerLiteral(0)))
                        {
                            newMonoms.Add(currFactorList);
                            newCoefficients.Add(coefficient);
                        }
                    }


                    // Combines monomials whose factor sets match by adding their coefficients: 2x
                    // + 3x leaves one monomial, x, with coefficient 5.
                    for (int i = 0; i < newMonoms.Count; i++)
                    {
                        ArrayList monom = (ArrayList)newMonoms[i];
                        for (int j = i + 1; j < newMonoms.Count; j++)
                        {
                            if (EqualAsExpressionSet(monom, (ArrayList)newMonoms[j]))
                            {
                                // Coefficients are only ever assigned number values, so this sum
                                // normally is one; if it is not, the pair is left separate.
                                CLExpression coefficientAddition = new coach.CLKernel.lang.CLAdd().Compute0((CLNumberValue)newCoefficients[i], (CLNumberValue)newCoefficients[j], null);
                                if (coefficientAddition is CLNumberValue)
                                {
                                    CLNumberValue sum = (CLNumberValue)coefficientAddition;
                                    // Opposite coefficients cancel. Both monomials are removed,
                                    // the later one at j-1 because removing i shifted it down, and
                                    // i steps back so the same slot is tried again.
                                    if (sum.equals(new CLIntegerLiteral(0)))
                                    {
                                        newCoefficients.RemoveAt(i);
                                        newMonoms.RemoveAt(i);
                                        i--;
                                        newCoefficients.RemoveAt(j - 1);
                                        newMonoms.RemoveAt(j - 1);
                                        j--;
                                        break;
                                    }
                                    else
                                    {
                                        newCoefficients[i] = sum;
                                        newCoefficients.RemoveAt(j);
                                        newMonoms.RemoveAt(j);
                                        j--;
                                    }
                                }
                            }
                        }
                    }


                    // When no monomials are left, as with x - x, the result is the literal 0.
                    CLExpression aggregateExpression = new CLIntegerLiteral(0);
                    if (newMonoms.Count > 0)
                    {
                        CLExpression[] aggregateMonoms = new CLExpression[newMonoms.Count];

                        // Builds from the last monomial backwards, so each entry is monomial i
                        // plus the sum of all later ones, giving m0 + (m1 + (m2 + ...)).
                        for (int i = newMonoms.Count - 1; i >= 0; i--)
                        {
                            ArrayList currMonom = (ArrayList)newMonoms[i];
                            CLNumberValue currCoefficient = (CLNumberValue)newCoefficients[i];

                            CLExpression aggregateMonom = new CLIntegerLiteral(1);
                            CLExpression[] accumulatedProducts = new CLExpression[currMonom.Count];

                            if (currMonom.Count > 0)
                            {
                                // Products are nested the same way: the factors [a, b, c] become a
                                // * (b * c).
                                accumulatedProducts[currMonom.Count - 1] = (CLExpression)currMonom[currMonom.Count - 1];

                                for (int j = currMonom.Count - 2; j >= 0; j--)
                                {
                                    accumulatedProducts[j] = new coach.CLKernel.lang.CLMult().Compute0((CLExpression)currMonom[j], accumulatedProducts[j + 1], null);
                                }
                            }

                            // A monomial without factors is just its coefficient, and a
                            // coefficient of 1 is left out of the product.
                            if (currMonom.Count == 0)
                            {
                                aggregateMonom = currCoefficient;
                            }
                            else
                            {
                                if (!currCoefficient.equals(new CLIntegerLiteral(1)))
                                {
                                    aggregateMonom = new coach.CLKernel.lang.CLMult().Compute0(currCoefficient, accumulatedProducts[0], null);
                                }
                                else
                                {
                                    aggregateMonom = accumulatedProducts[0];
                                }
                            }

                            if (i == newMonoms.Count - 1)
                            {
                                aggregateMonoms[i] = aggregateMonom;
                            }
                            else
                            {
                                aggregateMonoms[i] = new coach.CLKernel.lang.CLAdd().Compute0(aggregateMonom, aggregateMonoms[i + 1], null);
                            }
                        }

                        aggregateExpression = aggregateMonoms[0];
                    }

                    return aggregateExpression;
                }
                else
                {
                    return exp;
                }

            }
            else
            {
                return exp;
            }
        }


        /// <summary>
        /// Flattens add and subtract calls into a list of summands by recursing into their first
        /// and last arguments. Each summand from a subtraction's right side is passed through
        /// multiplication by -1, so a - (b + c) yields a, then -1 times b, then -1 times c. Any
        /// other expression is a single summand.
        /// </summary>
        public static ArrayList Split(CLExpression exp)
        {
            ArrayList splitList = ArrayList.Synchronized(new ArrayList(10));
            if (exp is CLCall)
            {
                CLCall call = (CLCall)exp;

                if (call.CallObject.ToString().Equals("add"))
                {
                    ArrayList left = Split((CLExpression)call.Arguments.Expressions[0]);
                    ArrayList right = Split((CLExpression)call.Arguments.Expressions[call.Arguments.Expressions.Count - 1]);
                    for (int i = 0; i < left.Count; i++)
                    {
                        splitList.Add(left[i]);
                    }
                    for (int i = 0; i < right.Count; i++)
                    {
                        splitList.Add(right[i]);
                    }
                    return splitList;
                }
                else if (call.CallObject.ToString().Equals("subtract"))
                {
                    ArrayList left = Split((CLExpression)call.Arguments.Expressions[0]);
                    ArrayList right = Split((CLExpression)call.Arguments.Expressions[call.Arguments.Expressions.Count - 1]);

                    for (int i = 0; i < left.Count; i++)
                    {
                        splitList.Add(left[i]);
                    }
                    for (int i = 0; i < right.Count; i++)
                    {
                        CLExpression flipped = new coach.CLKernel.lang.CLMult().Compute0(new CLIntegerLiteral(-1), (CLExpression)right[i], null);
                        splitList.Add(flipped);
                    }
                    return splitList;
                }
                else
                {
                    splitList.Add(exp);
                    return splitList;
                }
            }
            else
            {
                splitList.Add(exp);
                return splitList;
            }
        }

        /// <summary>
        /// Flattens mult and divide calls into a list of factors by recursing into their first and
        /// last arguments; any other expression is a single factor.
        /// </summary>
        public static ArrayList Factor(CLExpression exp)
        {
            ArrayList factoredList = ArrayList.Synchronized(new ArrayList(10));
            if (exp is CLCall)
            {
                CLCall call = (CLCall)exp;
                if (call.CallObject.ToString().Equals("mult"))
                {
                    ArrayList left = Factor((CLExpression)call.Arguments.Expressions[0]);
                    ArrayList right = Factor((CLExpression)call.Arguments.Expressions[call.Arguments.Expressions.Count - 1]);
                    for (int i = 0; i < left.Count; i++)
                    {
                        factoredList.Add(left[i]);
                    }
                    for (int i = 0; i < right.Count; i++)
                    {
                        factoredList.Add(right[i]);
                    }
                    return factoredList;
                }
                else if (call.CallObject.ToString().Equals("divide"))
                {
                    ArrayList left = Factor((CLExpression)call.Arguments.Expressions[0]);
                    ArrayList right = Factor((CLExpression)call.Arguments.Expressions[call.Arguments.Expressions.Count - 1]);

                    for (int i = 0; i < left.Count; i++)
                    {
                        factoredList.Add(left[i]);
                    }
                    // Divisor factors are inverted: a power has its exponent multiplied by -1, and
                    // any other factor is raised to -1, so a / b yields a and b^-1.
                    for (int i = 0; i < right.Count; i++)
                    {
                        CLExpression currRight = (CLExpression)right[i];
                        if (currRight is CLCall && ((CLCall)currRight).CallObject.ToString().Equals("power"))
                        {
                            CLExpression currRExponent = new coach.CLKernel.lang.CLMult().Compute0((CLExpression)(((CLCall)currRight).Arguments.Expressions[1]), new CLIntegerLiteral(-1), null);
                            CLExpression currRPower = new coach.CLKernel.lang.CLPower().Compute0((CLExpression)(((CLCall)currRight).Arguments.Expressions[0]), currRExponent, null);
                            factoredList.Add(currRPower);
                        }
                        else
                        {
                            CLExpression flippedPower = new coach.CLKernel.lang.CLPower().Compute0((CLExpression)right[i], new CLIntegerLiteral(-1), null);
                            factoredList.Add(flippedPower);
                        }
                    }
                    return factoredList;
                }
                else if (call.CallObject.ToString().Equals("subtract"))
                {
                    // A subtraction from literal 0, which is a negation, factors as -1 times the
                    // subtrahend; any other subtraction stays one factor.
                    if (((CLExpression)call.Arguments.Expressions[0]).equals(new CLIntegerLiteral(0)))
                    {
                        factoredList.Add(new CLIntegerLiteral(-1));
                        factoredList.Add((CLExpression)call.Arguments.Expressions[1]);
                    }
                    else
                    {
                        factoredList.Add(exp);
                    }
                    return factoredList;
                }
                else
                {
                    factoredList.Add(exp);
                    return factoredList;
                }
            }
            else
            {
                factoredList.Add(exp);
                return factoredList;
            }
        }

        /// <summary>
        /// A power call yields its first argument as the base; every other expression is its own
        /// base.
        /// </summary>
        public static CLExpression Base(CLExpression exp)
        {
            CLExpression computedExpression = exp;
            if (exp is CLCall)
            {
                CLObjectReference callObject = ((CLCall)exp).CallObject;
                if (callObject.ToString().Equals("power"))
                {
                    CLExpressionSeq args = ((CLCall)exp).Arguments;
                    computedExpression = (CLExpression)args.Expressions[0];
                }
            }
            return computedExpression;
        }

        /// <summary>
        /// A power call yields its last argument as the exponent; every other expression counts as
        /// exponent 1.
        /// </summary>
        public static CLExpression Exponent(CLExpression exp)
        {
            CLExpression computedExpression = new CLIntegerLiteral(1);
            if (exp is CLCall)
            {
                CLObjectReference callObject = ((CLCall)exp).CallObject;
                if (callObject.ToString().Equals("power"))
                {
                    CLExpressionSeq args = ((CLCall)exp).Arguments;
                    computedExpression = (CLExpression)args.Expressions[args.Expressions.Count - 1];
                }
            }
            return computedExpression;
        }

        /// <summary>
        /// Compares factor lists as unordered collections: the counts must be equal and each
        /// element of vec1 must be found in vec2 by equals, so [x, y] matches [y, x]. Only
        /// membership is checked, not how often an element repeats.
        /// </summary>
        public static bool EqualAsExpressionSet(ArrayList vec1, ArrayList vec2)
        {
            if (vec1.Count == vec2.Count)
            {
                for (int i = 0; i < vec1.Count; i++)
                {
                    bool matched = false;
                    for (int j = 0; j < vec2.Count; j++)
                    {
                        if (((CLExpression)vec1[i]).equals((CLExpression)vec2[j]))
                        {
                            matched = true;
                            break;
                        }
                    }
                    if (!matched)
                    {
                        return false;
                    }
                }
            }
            else
            {
                return false;
            }
            return true;
        }
    }
}
