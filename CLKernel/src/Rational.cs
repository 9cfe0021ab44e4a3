/*
 * Represents an exact fraction of two BigIntegers, which the constructor reduces by their gcd and
 * gives a positive denominator, so each value has one stored form. Because of that form, Equals
 * and GetHashCode can compare the fields directly, and compareTo can cross-multiply without caring
 * about signs. The floating conversions divide the double forms of both parts, and the integer
 * conversions take the BigInteger quotient. The IConvertible members route through these, and the
 * narrow integer types come from casting intValue or longValue.
 */
using System;

namespace coach.CLKernel
{
	/// <summary>
	/// An exact fraction of two BigIntegers. It is kept reduced, with a positive denominator:
	/// new Rational(4, -6) holds -2/3.
	/// </summary>
	[Serializable]
	public class Rational : IConvertible
	{
		private BigInteger mNumerator;
		private BigInteger mDenominator;

		public virtual BigInteger Numerator
		{
			get
			{
				return mNumerator;
			}
		}

		public virtual BigInteger Denominator
		{
			get
			{
				return mDenominator;
			}
		}

		/// <summary>
		/// The fraction 0/1.
		/// </summary>
		public Rational() : this(new BigInteger(0), new BigInteger(1))
		{
		}

		public Rational(BigInteger numerator, BigInteger denominator)
		{
			if (denominator == 0)
			{
				throw new DivideByZeroException();
			}
			// Trace for 4 and -6: g is 2, and the negative denominator makes it -2, so the fields
			// become -2 and 3.
			BigInteger g = numerator.gcd(denominator);
			// The sign moves to the numerator.
			if (denominator < 0)
			{
				g = -g;
			}
			// With a zero numerator, such as 0/5, g is 5 and the fraction becomes 0/1.
			if (g != 0)
			{
				numerator = numerator / g;
				denominator = denominator / g;
			}
			mNumerator = numerator;
			mDenominator = denominator;
		}

		/// <summary>
		/// -1, 0 or 1 as this fraction is smaller than, equal to or larger than the other.
		/// </summary>
		public virtual int compareTo(Rational other)
		{
			// Both denominators are positive, so the sign of the cross difference is the order:
			// 1/2 against 2/3 gives 3 - 4, so -1.
			return BigInteger.Sign(mNumerator * other.Denominator - other.Numerator * mDenominator);
		}

		public virtual double doubleValue()
		{
			return BigInteger.ToDouble(mNumerator) / BigInteger.ToDouble(mDenominator);
		}

		public virtual float floatValue()
		{
			return (float) doubleValue();
		}

		/// <summary>
		/// The integer forms truncate toward zero: -7/2 gives -3.
		/// </summary>
		public virtual long longValue()
		{
			return BigInteger.ToInt64(mNumerator / mDenominator);
		}

		public virtual int intValue()
		{
			return BigInteger.ToInt32(mNumerator / mDenominator);
		}

		public override bool Equals(Object obj)
		{
			// Reduction makes this field comparison value equality: a Rational built from 2/4 is
			// stored as 1/2.
			return (obj is Rational) && mNumerator == ((Rational) obj).Numerator
				&& mDenominator == ((Rational) obj).Denominator;
		}

		public override int GetHashCode()
		{
			return mNumerator.GetHashCode() ^ mDenominator.GetHashCode();
		}

		/// <summary>
		/// "numerator/denominator", as in "-2/3"; a denominator of 1 prints the numerator alone.
		/// </summary>
		public override String ToString()
		{
			if (mDenominator == 1)
			{
				return mNumerator.ToString();
			}
			return mNumerator.ToString() + "/" + mDenominator.ToString();
		}

		#region IConvertible Members

		public TypeCode GetTypeCode()
		{
			return TypeCode.Object;
		}

		public bool ToBoolean(IFormatProvider provider)
		{
			// Any nonzero fraction is true.
			return mNumerator != 0;
		}

		public char ToChar(IFormatProvider provider)
		{
			return (char) intValue();
		}

		public sbyte ToSByte(IFormatProvider provider)
		{
			return (sbyte) intValue();
		}

		public byte ToByte(IFormatProvider provider)
		{
			return (byte) intValue();
		}

		public short ToInt16(IFormatProvider provider)
		{
			return (short) intValue();
		}

		public ushort ToUInt16(IFormatProvider provider)
		{
			return (ushort) intValue();
		}

		public int ToInt32(IFormatProvider provider)
		{
			return intValue();
		}

		public uint ToUInt32(IFormatProvider provider)
		{
			// Goes through longValue so that values above the int range still fit.
			return (uint) longValue();
		}

		public long ToInt64(IFormatProvider provider)
		{
			return longValue();
		}

		public ulong ToUInt64(IFormatProvider provider)
		{
			return (ulong) longValue();
		}

		public float ToSingle(IFormatProvider provider)
		{
			return floatValue();
		}

		public double ToDouble(IFormatProvider provider)
		{
			return doubleValue();
		}

		public decimal ToDecimal(IFormatProvider provider)
		{
			// Divides in decimal rather than through double.
			return mNumerator.ToDecimal(provider) / mDenominator.ToDecimal(provider);
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			throw new InvalidCastException("A fraction is not a date.");
		}

		public String ToString(IFormatProvider provider)
		{
			return ToString();
		}

		public Object ToType(Type conversionType, IFormatProvider provider)
		{
			// Only a target type the object already is, such as Rational, IConvertible or Object,
			// succeeds.
			if (conversionType.IsInstanceOfType(this))
			{
				return this;
			}
			throw new InvalidCastException("A fraction cannot be converted to " + conversionType.Name + ".");
		}

		#endregion
	}
}
