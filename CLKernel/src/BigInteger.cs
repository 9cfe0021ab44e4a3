using System;
using System.Globalization;

namespace coach.CLKernel
{
	/// <summary>
	/// An integer of any size, the exact integer value of the language. The arithmetic is done by
	/// System.Numerics.BigInteger. Division and remainder truncate toward zero, so -7 / 2 gives -3
	/// and -7 % 3 gives -1. Values are compared by value, with == and with Equals.
	/// </summary>
	[Serializable]
	public class BigInteger : IConvertible
	{
		private System.Numerics.BigInteger mValue;

		public BigInteger(long value)
		{
			mValue = value;
		}

		/// <summary>
		/// Reads a decimal integer such as "1267650600228229401496703205376".
		/// </summary>
		public BigInteger(String value)
		{
			mValue = System.Numerics.BigInteger.Parse(value, CultureInfo.InvariantCulture);
		}

		private BigInteger(System.Numerics.BigInteger value)
		{
			mValue = value;
		}

		/// <summary>
		/// Lets an int or long stand where a BigInteger is expected, as in num == 0 or n &lt; 0.
		/// </summary>
		public static implicit operator BigInteger(long value)
		{
			return new BigInteger(value);
		}

		public static BigInteger operator +(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.mValue + b.mValue);
		}

		public static BigInteger operator -(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.mValue - b.mValue);
		}

		public static BigInteger operator *(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.mValue * b.mValue);
		}

		public static BigInteger operator /(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.mValue / b.mValue);
		}

		public static BigInteger operator %(BigInteger a, BigInteger b)
		{
			return new BigInteger(a.mValue % b.mValue);
		}

		public static BigInteger operator -(BigInteger a)
		{
			return new BigInteger(-a.mValue);
		}

		public static bool operator <(BigInteger a, BigInteger b)
		{
			return a.mValue < b.mValue;
		}

		public static bool operator >(BigInteger a, BigInteger b)
		{
			return a.mValue > b.mValue;
		}

		public static bool operator <=(BigInteger a, BigInteger b)
		{
			return a.mValue <= b.mValue;
		}

		public static bool operator >=(BigInteger a, BigInteger b)
		{
			return a.mValue >= b.mValue;
		}

		/// <summary>
		/// Compares values, not references; a null only equals a null.
		/// </summary>
		public static bool operator ==(BigInteger a, BigInteger b)
		{
			if (ReferenceEquals(a, null) || ReferenceEquals(b, null))
			{
				return ReferenceEquals(a, b);
			}
			return a.mValue == b.mValue;
		}

		public static bool operator !=(BigInteger a, BigInteger b)
		{
			return !(a == b);
		}

		/// <summary>
		/// The narrowing conversions throw an OverflowException when the value does not fit.
		/// </summary>
		public static int ToInt32(BigInteger value)
		{
			return (int) value.mValue;
		}

		public static long ToInt64(BigInteger value)
		{
			return (long) value.mValue;
		}

		/// <summary>
		/// A value beyond the double range gives an infinity.
		/// </summary>
		public static double ToDouble(BigInteger value)
		{
			return (double) value.mValue;
		}

		/// <summary>
		/// -1, 0 or 1.
		/// </summary>
		public static int Sign(BigInteger value)
		{
			return value.mValue.Sign;
		}

		public virtual BigInteger abs()
		{
			return new BigInteger(System.Numerics.BigInteger.Abs(mValue));
		}

		/// <summary>
		/// The greatest common divisor, never negative; gcd(0, n) is |n|.
		/// </summary>
		public virtual BigInteger gcd(BigInteger value)
		{
			return new BigInteger(System.Numerics.BigInteger.GreatestCommonDivisor(mValue, value.mValue));
		}

		public virtual BigInteger max(BigInteger value)
		{
			return new BigInteger(System.Numerics.BigInteger.Max(mValue, value.mValue));
		}

		/// <summary>
		/// This value to a non-negative power; x.pow(0) is 1.
		/// </summary>
		public virtual BigInteger pow(int exponent)
		{
			return new BigInteger(System.Numerics.BigInteger.Pow(mValue, exponent));
		}

		public virtual BigInteger pow(BigInteger exponent)
		{
			return pow(ToInt32(exponent));
		}

		public virtual int IntValue()
		{
			return ToInt32(this);
		}

		public override bool Equals(Object obj)
		{
			return (obj is BigInteger) && mValue == ((BigInteger) obj).mValue;
		}

		public override int GetHashCode()
		{
			return mValue.GetHashCode();
		}

		/// <summary>
		/// The value in decimal digits, with a leading "-" when negative.
		/// </summary>
		public override String ToString()
		{
			return mValue.ToString(CultureInfo.InvariantCulture);
		}

		#region IConvertible Members

		public TypeCode GetTypeCode()
		{
			return TypeCode.Object;
		}

		public bool ToBoolean(IFormatProvider provider)
		{
			return !mValue.IsZero;
		}

		public char ToChar(IFormatProvider provider)
		{
			return (char) (ushort) mValue;
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			return (sbyte) mValue;
		}

		public byte ToByte(IFormatProvider provider)
		{
			return (byte) mValue;
		}

		public short ToInt16(IFormatProvider provider)
		{
			return (short) mValue;
		}

		public ushort ToUInt16(IFormatProvider provider)
		{
			return (ushort) mValue;
		}

		public int ToInt32(IFormatProvider provider)
		{
			return (int) mValue;
		}

		public uint ToUInt32(IFormatProvider provider)
		{
			return (uint) mValue;
		}

		public long ToInt64(IFormatProvider provider)
		{
			return (long) mValue;
		}

		public ulong ToUInt64(IFormatProvider provider)
		{
			return (ulong) mValue;
		}

		public float ToSingle(IFormatProvider provider)
		{
			return (float) mValue;
		}

		public double ToDouble(IFormatProvider provider)
		{
			return (double) mValue;
		}

		public decimal ToDecimal(IFormatProvider provider)
		{
			return (decimal) mValue;
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			throw new InvalidCastException("An integer is not a date.");
		}

		public String ToString(IFormatProvider provider)
		{
			return mValue.ToString(provider);
		}

		public Object ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType.IsInstanceOfType(this))
			{
				return this;
			}
			throw new InvalidCastException("An integer cannot be converted to " + conversionType.Name + ".");
		}

		#endregion
	}
}
