using System;

namespace coach.CLKernel
{
	/// <summary>
	/// A complex number value, typed "Number". Its parts may be exact (BigInteger, Rational),
	/// doubles or symbolic (Constant).
	/// </summary>
	[Serializable]
	public class CLComplexNumber : CLNumberValue
	{
		private ComplexNumber mComplexNumber = new ComplexNumber();

		public virtual ComplexNumber ComplexNumber
		{
			get
			{
				return mComplexNumber;
			}
		}

		/// <summary>
		/// The number 0.
		/// </summary>
		public CLComplexNumber()
		{
			Type = new CLType("Number", "Object");
		}

		public CLComplexNumber(ComplexNumber complexNumber)
		{
			mComplexNumber = complexNumber;
			Type = new CLType("Number", "Object");
		}

		protected internal override Context Execute(Context context)
		{
			context.Answer = this;
			return context;
		}

		/// <summary>
		/// For example 1+i, 2-3*i or 1/2*i.
		/// </summary>
		public override String GetString(LangContext lang)
		{
			return mComplexNumber.ToString();
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// No target has complex numbers.
			throw new EPLGenerateException("Exception during generating EPL: "
				+ GetString(new LangContext("EN")) + " not supported!");
		}

		/// <summary>
		/// Equal only to another CLComplexNumber whose parts are equal (ComplexNumber.Equals).
		/// </summary>
		public override bool equals(CLExpression exp)
		{
			return (exp.GetType() == GetType()) && mComplexNumber.Equals(((CLComplexNumber) exp).ComplexNumber);
		}

		public override IConvertible getValue()
		{
			return mComplexNumber;
		}

		/// <summary>
		/// A ComplexNumber is kept as it is; any other number becomes its real part, with the
		/// imaginary part 0.
		/// </summary>
		public override void setValue(IConvertible val)
		{
			if (val is ComplexNumber)
			{
				mComplexNumber = (ComplexNumber) val;
			}
			else
			{
				mComplexNumber = new ComplexNumber(val, new BigInteger(0));
			}
		}

		/// <summary>
		/// The sign of the real part, or of the imaginary part when the real part is 0.
		/// </summary>
		public override int sign()
		{
			int s = PartSign(mComplexNumber.RealPart);
			if (s == 0)
			{
				s = PartSign(mComplexNumber.ImaginaryPart);
			}
			return s;
		}

		private static int PartSign(IConvertible part)
		{
			// CLConstant takes every kind of part and knows the sign of numbers and of some
			// symbolic expressions.
			CLConstant c = new CLConstant();
			c.setValue(part);
			return c.sign();
		}
	}
}
