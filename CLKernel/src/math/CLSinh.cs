/*
 * Hyperbolic sine in exact, floating and symbolic forms. Zero stays an exact zero, other integers
 * become an unevaluated sinh(n) constant, and doubles use (e^x - e^-x)/2 directly. Complex and
 * constant arguments are expanded into the same formula, built from the exp, subtract, mult and
 * divide operators.
 */
using System;
using coach.CLKernel.lang;
using coach.CLKernel.utilities;

namespace coach.CLKernel.math
{
	[Serializable]
	public class CLSinh : CLUnaryOperator
	{
		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public CLSinh()
		{
		}

		//--------------------------------------------------
		//@seealso: method of superclass Element.
		//--------------------------------------------------
		public override System.String GetString(LangContext lang)
		{
			return "sinh";
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(0)))
			{
				return new BigInteger(0);
			}
			// Nonzero integers get no exact value here, so the call is kept as a symbolic
			// Constant; sinh(2) stays sinh(2).
			return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(double arg1)
		{
			// For x = 0 this gives (1 - 1)/2 = 0, matching the exact integer case.
			return (System.Math.Exp(arg1) - System.Math.Exp(- arg1)) / 2.0;
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			// negated is -z, so the two exponentials below form e^z - e^-z.
			System.IConvertible negated = (new CLMult()).ComputeN(new BigInteger(- 1), arg1, outputType);
			System.IConvertible difference = (new CLSubtract()).ComputeN((new CLExp()).ComputeN(arg1, outputType), (new CLExp()).ComputeN(negated, outputType), outputType);
			return (new CLDivide()).ComputeN(difference, new BigInteger(2), outputType);
		}

		//--------------------------------------------------
		//@seealso: method of superclass CLOperator.
		//--------------------------------------------------
		public override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			// The argument is simplified first, then the formula is built with Compute0 as an
			// expression and wrapped as a Constant.
			CLExpression arg = CLSimplify.Simplify(arg1.Value);

			CLExpression negated = (new CLMult()).Compute0(new CLIntegerLiteral(- 1), arg, outputType);
			CLExpression difference = (new CLSubtract()).Compute0((new CLExp()).Compute0(arg, outputType), (new CLExp()).Compute0(negated, outputType), outputType);
			return new Constant((new CLDivide()).Compute0(difference, new CLIntegerLiteral(2), outputType));
		}
	}
}
