using System;
using System.Globalization;
using System.Reflection.Emit;

namespace coach.CLKernel
{
	/// <summary>
	/// A floating point number, typed "Float" with supertype "Number".
	/// </summary>
	[Serializable]
	public class CLFloatLiteral : CLNumberValue
	{
		private double mFloat = 0.0;

		public virtual double Float
		{
			get
			{
				return mFloat;
			}
		}

		/// <summary>
		/// Literals answer with themselves.
		/// </summary>
		public override bool Terminal
		{
			get
			{
				return true;
			}
		}

		/// <summary>
		/// The number 0.0.
		/// </summary>
		public CLFloatLiteral()
		{
			Type = new CLType("Float", "Number");
		}

		/// <summary>
		/// The number as the scanner reads it, with a decimal point, e.g. "2.5" or "1.5e3".
		/// </summary>
		public CLFloatLiteral(String text) : this(Double.Parse(text, CultureInfo.InvariantCulture))
		{
		}

		public CLFloatLiteral(double value)
		{
			mFloat = value;
			Type = new CLType("Float", "Number");
		}

		protected internal override Context Execute(Context context)
		{
			context.Answer = this;
			return context;
		}

		/// <summary>
		/// Up to 15 significant digits with a decimal point. A whole number keeps ".0", so 2.0
		/// prints as 2.0 and stays apart from the integer 2; very large or small numbers print
		/// with an exponent, e.g. 1E+20.
		/// </summary>
		public override String GetString(LangContext lang)
		{
			String text = mFloat.ToString(CultureInfo.InvariantCulture);
			if (Math.Floor(mFloat) == mFloat && Math.Abs(mFloat) < 1e15)
			{
				text = text + ".0";
			}
			return text;
		}

		/// <summary>
		/// For MSIL the value is loaded as a double. Java gets a float literal (suffix "f"), to fit
		/// the float and Float types that Float maps to; other targets get the number as printed.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (code is MSILCode)
			{
				((MSILCode) code).il.Emit(OpCodes.Ldc_R8, mFloat);
				return new EPLCode();
			}
			if (set is JavaGenerateSet)
			{
				return new EPLCode(GetString(new LangContext("EN")) + "f");
			}
			return new EPLCode(GetString(new LangContext("EN")));
		}

		/// <summary>
		/// Equal only to another CLFloatLiteral of the same value, so 2.0 does not equal 2.
		/// </summary>
		public override bool equals(CLExpression exp)
		{
			return (exp.GetType() == GetType()) && mFloat.Equals(((CLFloatLiteral) exp).Float);
		}

		public override IConvertible getValue()
		{
			return mFloat;
		}

		/// <summary>
		/// Any number is converted with ToDouble; a complex number gives its real part.
		/// </summary>
		public override void setValue(IConvertible val)
		{
			mFloat = Convert.ToDouble(val);
		}

		/// <summary>
		/// -1, 0 or 1; NaN gives 0.
		/// </summary>
		public override int sign()
		{
			if (mFloat > 0)
			{
				return 1;
			}
			else if (mFloat < 0)
			{
				return -1;
			}
			return 0;
		}

		/// <summary>
		/// A cast to Integer truncates toward zero: 2.7 gives 2 and -2.7 gives -2. Other targets go
		/// to the base class.
		/// </summary>
		public override CLExpression Cast(CLType aType, Context context)
		{
			if (aType.equals(new CLType("Integer")))
			{
				return new CLIntegerLiteral((long) mFloat);
			}
			return base.Cast(aType, context);
		}
	}
}
