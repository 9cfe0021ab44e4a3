/*
 * The cosh operator returns 1 for integer 0 and keeps every other integer as a symbolic cosh call.
 * For doubles it computes (e^x + e^-x)/2 directly. Complex and symbolic arguments use the same
 * formula through the Exp, Mult, Add and Divide operators. The symbolic path simplifies the
 * argument first and builds an expression tree.
 */
using System;
namespace coach.CLKernel.math
{
	
	[Serializable]
	public class CLCosh:CLUnaryOperator
	{
		public CLCosh()
		{
		}
		public override System.String GetString(LangContext lang)
		{
			return "cosh";
		}
		public  override System.IConvertible Compute(BigInteger arg1)
		{
			if (arg1.Equals(new BigInteger(0L)))
			{
				return new BigInteger(1L);
			}
			return new Constant(new CLCall(new CLIdentifier(ToString()), new CLExpressionSeq(new CLIntegerLiteral(arg1))));
		}
		public  override System.IConvertible Compute(System.Double arg1)
		{
			// Example: x = 0 gives (1 + 1)/2 = 1.0.
			return (System.Math.Exp(arg1) + System.Math.Exp(- arg1))/2.0;
		}
		public override System.IConvertible Compute(ComplexNumber arg1, CLType outputType)
		{
			// e^-x is formed by multiplying the argument by -1 and then exponentiating.
			System.IConvertible negated = new coach.CLKernel.lang.CLMult().ComputeN(new BigInteger(-1L), arg1, outputType);
			System.IConvertible sum = new coach.CLKernel.lang.CLAdd().ComputeN(new CLExp().ComputeN(arg1, outputType), new CLExp().ComputeN(negated, outputType), outputType);
			return new coach.CLKernel.lang.CLDivide().ComputeN(sum, new BigInteger(2L), outputType);
		}
		public  override System.IConvertible Compute(Constant arg1, CLType outputType)
		{
			CLExpression simplified = coach.CLKernel.utilities.CLSimplify.Simplify(arg1.Value);
			CLExpression neg = new coach.CLKernel.lang.CLMult().Compute0(new CLIntegerLiteral(- 1L), simplified, outputType);
			CLExpression sum = new coach.CLKernel.lang.CLAdd().Compute0(new CLExp().Compute0(simplified, outputType), new CLExp().Compute0(neg, outputType), outputType);
			return new Constant(new coach.CLKernel.lang.CLDivide().Compute0(sum, new CLIntegerLiteral(2L), outputType));
		}
	}
}
