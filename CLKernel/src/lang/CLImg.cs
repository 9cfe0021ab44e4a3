namespace coach.CLKernel.lang {
	using System;

	[Serializable()]
	public class CLImg: CLUnaryOperator {
		public CLImg() {}
		
		
		override public String GetString(LangContext lang) {
			return "img";
		}


		/// <summary>
		/// The imaginary part of a real number is zero: the integer 0 for exact numbers and 0.0
		/// for a double.
		/// </summary>
		override public IConvertible Compute(BigInteger arg1) {
			return new BigInteger(0);
		}		

		override public IConvertible Compute(double arg1) {
			return 0.0;
		}		

		override public IConvertible Compute(Rational arg1) {
			return new BigInteger(0);
		}

		override public IConvertible Compute(ComplexNumber arg1) {
			return arg1.ImaginaryPart;
		}

		/// <summary>
		/// The constant is simplified first. If it reduces to a complex number, its imaginary part
		/// is taken. Otherwise the result stays as a symbolic img(...) call.
		/// </summary>
		override public IConvertible Compute(Constant arg1, CLType outputType) {
			CLExpression simplified = utilities.CLSimplify.Simplify(arg1.Value);
			if (simplified is CLComplexNumber)
				return ((CLComplexNumber) simplified).ComplexNumber.ImaginaryPart;
			else
				return new Constant(new CLCall(new CLIdentifier(this.ToString()), new CLExpressionSeq(simplified)));
		}
	}
}
