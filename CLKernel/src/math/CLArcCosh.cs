/*
 * Computes the inverse hyperbolic cosine, shown as "acosh", for each numeric kind the unary
 * operator base dispatches on. Exact inputs are mapped to complex numbers and evaluated by
 * composing the square root, divide, add, subtract, log and multiply operators. Doubles use the
 * same formula directly. Constants are simplified first and then either evaluated by value or
 * built up as a symbolic expression.
 */
using System;
using coach.CLKernel.lang;

namespace coach.CLKernel.math
{
   [Serializable]
   public class CLArcCosh : CLUnaryOperator
   {
      public CLArcCosh() { }

      public override String GetString(LangContext lang)
      {
         // build result
         return "acosh";
      }

      public override System.IConvertible Compute(BigInteger arg1, CLType outputType)
      {
         // The integers 1, -1 and 0 get exact results: 0, iπ and iπ/2. Any other integer, like
         // every rational, is lifted to a complex number with a zero imaginary part.
         if (arg1.Equals(new BigInteger(1)))
            return new BigInteger(0);
         else if (arg1.Equals(new BigInteger(- 1)))
            return new ComplexNumber(new BigInteger(0), new Constant(new CLPi()));
         else if (arg1.Equals(new BigInteger(0)))
            return new ComplexNumber(new BigInteger(0), new CLDivide().ComputeN(new Constant(new CLPi()), new BigInteger(2), outputType));
         else
            return ComputeN(new ComplexNumber(arg1, new BigInteger(0)), outputType);
      }

      public override System.IConvertible Compute(Rational arg1, CLType outputType)
      {
         return ComputeN(new ComplexNumber(arg1, new BigInteger(0)), outputType);
      }

      public override System.IConvertible Compute(double arg1)
      {
         // Applies the formula 2·ln(√((x+1)/2)+√((x−1)/2)); for x = 1 this gives 2·ln(1) = 0.
         // Below 1, Math.Sqrt of a negative value returns NaN, so the result is NaN.
         return 2.0 * System.Math.Log(
            System.Math.Sqrt((arg1 + 1.0) / 2.0)
            + System.Math.Sqrt((arg1 - 1.0 )/ 2.0));
      }

      public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
      {
         // Applies the same formula in exact arithmetic, with each step done by the matching
         // operator's ComputeN.
         System.IConvertible part1 = new CLSqrt().ComputeN(new CLDivide().ComputeN(new CLAdd().ComputeN(arg1, new BigInteger(1), outputType), new BigInteger(2), outputType), outputType);
         System.IConvertible part2 = new CLSqrt().ComputeN(new CLDivide().ComputeN(new CLSubtract().ComputeN(arg1, new BigInteger(1), outputType), new BigInteger(2), outputType), outputType);
         System.IConvertible part3 = new CLLog().ComputeN(new CLAdd().ComputeN(part1, part2, outputType), outputType);
         return new CLMult().ComputeN(new BigInteger(2), part3, outputType);
      }

      public override System.IConvertible Compute(Constant arg1, CLType outputType)
      {
         // a trial of simplification before discovering the exact numbers
         CLExpression simple_arg1 = coach.CLKernel.utilities.CLSimplify.Simplify(arg1.Value);

         // After simplifying, a concrete number that is not itself a Constant is recomputed by
         // value. Otherwise the formula is built with Compute0 and the result is wrapped as a new
         // Constant.
         if (simple_arg1 is CLNumberValue)
         {
            System.IConvertible number
               = CLNumberValue.GetNumber((CLNumberValue) simple_arg1);

            if ((number != null) && !(number is Constant))
            {
               return ComputeN(number, outputType);
            }
         }

         CLExpression part1 = new CLSqrt().Compute0(new CLDivide().Compute0(new CLAdd().Compute0(simple_arg1, new CLIntegerLiteral(1), outputType), new CLIntegerLiteral(2), outputType), outputType);
         CLExpression part2 = new CLSqrt().Compute0(new CLDivide().Compute0(new CLSubtract().Compute0(simple_arg1, new CLIntegerLiteral(1), outputType), new CLIntegerLiteral(2), outputType), outputType);
         CLExpression part3 = new CLLog().Compute0(new CLAdd().Compute0(part1, part2, outputType), outputType);

         return new Constant(new CLMult().Compute0(new CLIntegerLiteral(2), part3, outputType));
      }
   }

}
