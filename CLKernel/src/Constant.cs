using System;

namespace coach.CLKernel
{
	/// <summary>
	/// A symbolic value: an expression that the number operators pass around unevaluated, such as
	/// pi, e, an unknown x or a call like sqrt(2). Its numeric value exists only when the
	/// expression is a number or a library constant; for anything else the numeric conversions
	/// throw an InvalidCastException.
	/// </summary>
	[Serializable]
	public class Constant : IConvertible
	{
		private CLExpression mValue;

		public virtual CLExpression Value
		{
			get
			{
				return mValue;
			}
		}

		public Constant(CLExpression value)
		{
			mValue = value;
		}

		/// <summary>
		/// Compares the numeric values, so pi compared with 3 gives 1.
		/// </summary>
		public virtual int compareTo(Object other)
		{
			return doubleValue().CompareTo(Convert.ToDouble(other));
		}

		/// <summary>
		/// Library constants such as pi and e give their value through a cast to Float, a wrapping
		/// CLConstant gives the value of the Constant it holds, and a number its own value.
		/// </summary>
		public virtual double doubleValue()
		{
			CLExpression value = mValue;
			if (value is CLLibConstant)
			{
				value = value.Cast(new CLType("Float"), null);
			}
			else if (value is CLConstant)
			{
				return ((CLConstant) value).getConstant().doubleValue();
			}
			if (value is CLNumberValue)
			{
				return Convert.ToDouble(((CLNumberValue) value).getValue());
			}
			throw new InvalidCastException(mValue + " has no numeric value.");
		}

		public virtual float floatValue()
		{
			return (float) doubleValue();
		}

		public virtual long longValue()
		{
			return (long) doubleValue();
		}

		public virtual int intValue()
		{
			return (int) doubleValue();
		}

		/// <summary>
		/// Two constants are equal when their expressions are (CLExpression.equals).
		/// </summary>
		public override bool Equals(Object obj)
		{
			return (obj is Constant) && mValue.equals(((Constant) obj).Value);
		}

		public override int GetHashCode()
		{
			return base.GetHashCode();
		}

		public override String ToString()
		{
			return mValue.ToString();
		}

		#region IConvertible Members

		public TypeCode GetTypeCode()
		{
			return TypeCode.Object;
		}

		public bool ToBoolean(IFormatProvider provider)
		{
			return doubleValue() != 0;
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
			return (decimal) doubleValue();
		}

		public DateTime ToDateTime(IFormatProvider provider)
		{
			throw new InvalidCastException("A constant is not a date.");
		}

		public String ToString(IFormatProvider provider)
		{
			return ToString();
		}

		public Object ToType(Type conversionType, IFormatProvider provider)
		{
			if (conversionType.IsInstanceOfType(this))
			{
				return this;
			}
			throw new InvalidCastException("A constant cannot be converted to " + conversionType.Name + ".");
		}

		#endregion
	}
}
