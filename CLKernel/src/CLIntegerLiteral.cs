using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
	/// <summary>
	/// An exact integer of any size, typed "Integer" with supertype "Number".
	/// </summary>
	[Serializable]
	public class CLIntegerLiteral : CLNumberValue
	{
		private BigInteger mInteger = new BigInteger(0);

		public virtual BigInteger Integer
		{
			get
			{
				return mInteger;
			}
		}

		/// <summary>
		/// True for an even value, 0 included.
		/// </summary>
		public virtual bool Even
		{
			get
			{
				return mInteger % 2 == 0;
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
		/// The integer 0.
		/// </summary>
		public CLIntegerLiteral()
		{
			Type = new CLType("Integer", "Number");
		}

		/// <summary>
		/// The integer written in decimal digits, as the scanner reads it.
		/// </summary>
		public CLIntegerLiteral(String digits) : this(new BigInteger(digits))
		{
		}

		public CLIntegerLiteral(long value) : this(new BigInteger(value))
		{
		}

		public CLIntegerLiteral(ref long value) : this(new BigInteger(value))
		{
		}

		public CLIntegerLiteral(BigInteger value)
		{
			mInteger = value;
			Type = new CLType("Integer", "Number");
		}

		protected internal override Context Execute(Context context)
		{
			context.Answer = this;
			return context;
		}

		public override String GetString(LangContext lang)
		{
			return mInteger.ToString();
		}

		/// <summary>
		/// For MSIL the value is loaded as a double; every other target gets the digits.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (code is MSILCode)
			{
				((MSILCode) code).il.Emit(OpCodes.Ldc_R8, BigInteger.ToDouble(mInteger));
				return new EPLCode();
			}
			return new EPLCode(GetString(new LangContext("EN")));
		}

		/// <summary>
		/// Equal only to another CLIntegerLiteral of the same value, so 2 does not equal 2.0.
		/// </summary>
		public override bool equals(CLExpression exp)
		{
			return (exp.GetType() == GetType()) && mInteger == ((CLIntegerLiteral) exp).Integer;
		}

		public override IConvertible getValue()
		{
			return mInteger;
		}

		/// <summary>
		/// A BigInteger is kept as it is; any other number is converted with ToInt64, which
		/// truncates a Rational and rounds a double.
		/// </summary>
		public override void setValue(IConvertible val)
		{
			if (val is BigInteger)
			{
				mInteger = (BigInteger) val;
			}
			else
			{
				mInteger = new BigInteger(Convert.ToInt64(val));
			}
		}

		public override int sign()
		{
			return BigInteger.Sign(mInteger);
		}

		/// <summary>
		/// A cast to Float gives the CLFloatLiteral of the same value; other targets go to the
		/// base class.
		/// </summary>
		public override CLExpression Cast(CLType aType, Context context)
		{
			if (aType.equals(new CLType("Float")))
			{
				return new CLFloatLiteral(BigInteger.ToDouble(mInteger));
			}
			return base.Cast(aType, context);
		}

		/// <summary>
		/// The exact n-th root of this non-negative value as a BigInteger, or null when there is
		/// none: 27.root(3) gives 3, 26.root(3) gives null.
		/// </summary>
		public virtual IConvertible root(int n)
		{
			if (mInteger < 2)
			{
				return mInteger;
			}
			// Newton's iteration from above, starting at 10^(digits/n + 1), which exceeds the
			// root, and stopping at the integer part of the root.
			BigInteger x = new BigInteger(10).pow(mInteger.ToString().Length / n + 1);
			while (true)
			{
				BigInteger y = ((n - 1) * x + mInteger / x.pow(n - 1)) / n;
				if (y >= x)
				{
					break;
				}
				x = y;
			}
			if (x.pow(n) == mInteger)
			{
				return x;
			}
			return null;
		}

		/// <summary>
		/// The greatest common divisor, never negative; gcd(0, n) is |n|.
		/// </summary>
		public static long gcd(long a, long b)
		{
			a = Math.Abs(a);
			b = Math.Abs(b);
			while (b != 0)
			{
				long r = a % b;
				a = b;
				b = r;
			}
			return a;
		}

		/// <summary>
		/// The least common multiple, never negative: lcm(4, -6) gives 12.
		/// </summary>
		public static long lcm(long a, long b)
		{
			return Math.Abs(a / gcd(a, b) * b);
		}
	}
}
