namespace coach.CLKernel.lang {
	using System;

	[Serializable()]
	public class CLConjugate: CLUnaryOperator {
		public CLConjugate() {}
		
		
		override public String GetString(LangContext lang) {
			return "conjugate";
		}


		/// <summary>
		/// The conjugate of a real number is the number itself.
		/// </summary>
		override public IConvertible Compute(BigInteger arg1) {
			return arg1;
		}		

		override public IConvertible Compute(double arg1) {
			return arg1;
		}		

		override public IConvertible Compute(Rational arg1) {
			return arg1;
		}

		/// <summary>
		/// a+bi gives a-bi; the imaginary part is negated as 0 - b.
		/// </summary>
		override public IConvertible Compute(ComplexNumber arg1, CLType outputType) {
			return new ComplexNumber(arg1.RealPart, new CLSubtract().ComputeN(new BigInteger(0), arg1.ImaginaryPart, outputType));
		}

		/// <summary>
		/// The constant is simplified first. If it reduces to a complex number, that number is
		/// conjugated. Otherwise the result stays as a symbolic conjugate(...) call.
		/// </summary>
		override public IConvertible Compute(Constant arg1, CLType outputType) {
			CLExpression simplified = utilities.CLSimplify.Simplify(arg1.Value);
			if (simplified is CLComplexNumber)
				return Compute(((CLComplexNumber) simplified).ComplexNumber, outputType);
			else
				return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(simplified)));
		}
	}
}
