/*
 * Returns the real part of a value. Integers, doubles and rationals come back unchanged, and a
 * complex number yields its RealPart. A symbolic Constant is simplified first; a complex literal
 * that results is split, and anything else stays an unevaluated call named by this operator's
 * ToString.
 */
namespace coach.CLKernel.lang {
	using System;

	[Serializable()]
	public class CLRe: CLUnaryOperator {
		public CLRe() {}
		
		
		override public String GetString(LangContext lang) {
			return "re";
		}


		override public IConvertible Compute(BigInteger arg1) {
			return arg1;
		}		

		override public IConvertible Compute(double arg1) {
			return arg1;
		}		

		override public IConvertible Compute(Rational arg1) {
			return arg1;
		}

		override public IConvertible Compute(ComplexNumber arg1) {
			return arg1.RealPart;
		}

		override public IConvertible Compute(Constant arg1, CLType outputType) {
			CLExpression simplified = utilities.CLSimplify.Simplify(arg1.Value);
			if (simplified is CLComplexNumber)
				return ((CLComplexNumber) simplified).ComplexNumber.RealPart;
			else
				return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(simplified)));
		}
	}
}
