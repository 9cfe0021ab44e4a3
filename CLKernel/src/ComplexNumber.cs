/*
 * Wraps a complex value whose real and imaginary parts are each stored as any IConvertible, such
 * as a BigInteger, a double or another kernel number type. The numeric accessors and every numeric
 * IConvertible conversion look only at the real part, so the imaginary part is silently dropped
 * when the value is used as a plain number. ToString builds the kernel's textual form from both
 * parts, shortening the cases where a part is zero or the imaginary part is plus or minus one.
 */
using System;
namespace coach.CLKernel
{
	[Serializable()]
	public class ComplexNumber:IConvertible
	{
		public virtual System.IConvertible RealPart
		{
			get
			{
				return mRealPart;
			}
			
		}
		public virtual System.IConvertible ImaginaryPart
		{
			get
			{
				return mImaginaryPart;
			}
			
		}
		/// <summary>
		/// Both parts start as BigInteger zero, so the parameterless constructor yields a value
		/// that ToString prints as "0".
		/// </summary>
		private System.IConvertible mRealPart = new BigInteger(0);
		private System.IConvertible mImaginaryPart = new BigInteger(0);
		public ComplexNumber()
		{
		}
		public ComplexNumber(double realPart, double imaginaryPart)
		{
			mRealPart = realPart;
			mImaginaryPart = imaginaryPart;
		}
		/// <summary>
		/// Only the Float value of each literal is kept, not the literal object itself.
		/// </summary>
		public ComplexNumber(CLFloatLiteral realPart, CLFloatLiteral imaginaryPart)
		{
			mRealPart = realPart.Float;
			mImaginaryPart = imaginaryPart.Float;
		}
		public ComplexNumber(System.IConvertible realPart, System.IConvertible imaginaryPart)
		{
			mRealPart = realPart;
			mImaginaryPart = imaginaryPart;
		}
		/// <summary>
		/// Kernel number types (Rational, Constant or a nested ComplexNumber) are asked for their
		/// own intValue by a virtual reflective call. Other parts go through Convert, which rounds
		/// half to even, so a real part of 2.5 gives 2 and 3.5 gives 4. The three methods below
		/// follow the same pattern for their own types.
		/// </summary>
		public int intValue()
		{
			if (mRealPart is Rational || mRealPart is Constant || mRealPart is ComplexNumber)
			{
				return (int) SupportClass.InvokeMethodAsVirtual(mRealPart, "intValue", new System.Object[]{});
			}
			else
			{
				return System.Convert.ToInt32(mRealPart);
			}
		}
		public float floatValue()
		{
			if (mRealPart is Rational || mRealPart is Constant || mRealPart is ComplexNumber)
			{
				return (float) SupportClass.InvokeMethodAsVirtual(mRealPart, "floatValue", new System.Object[]{});
			}
			else
			{
				return System.Convert.ToSingle(mRealPart);
			}
		}
		public double doubleValue()
		{
			if (mRealPart is Rational || mRealPart is Constant || mRealPart is ComplexNumber)
			{
				return (double) SupportClass.InvokeMethodAsVirtual(mRealPart, "doubleValue", new System.Object[]{});
			}
			else
			{
				return System.Convert.ToDouble(mRealPart);
			}
		}
		public long longValue()
		{
			if (mRealPart is Rational || mRealPart is Constant || mRealPart is ComplexNumber)
			{
				return (long) SupportClass.InvokeMethodAsVirtual(mRealPart, "longValue", new System.Object[]{});
			}
			else
			{
				return System.Convert.ToInt64(mRealPart);
			}
		}
		/// <summary>
		/// Both parts are rendered through the kernel's expression form before the zero and one
		/// checks run. A part only counts as zero, one or minus one when it equals the matching
		/// BigInteger.
		/// </summary>
		public override System.String ToString()
		{
			System.String realString = CLNumberValue.GetCLExpression(mRealPart).ToString();
			System.String imagString = CLNumberValue.GetCLExpression(mImaginaryPart).ToString();
			
			if (mRealPart.Equals(new BigInteger(0)) && mImaginaryPart.Equals(new BigInteger(0)))
				return "0";
			else if (mRealPart.Equals(new BigInteger(0)))
			{
				if (mImaginaryPart.Equals(new BigInteger(1)))
					return new ComplexI().ToString();
				else if (mImaginaryPart.Equals(new BigInteger(-1)))
					return "-" + new ComplexI().ToString();
				else
					return imagString + "*" + new ComplexI().ToString();
			}
			else if (mImaginaryPart.Equals(new BigInteger(0)))
				return realString;
			else if (mImaginaryPart.Equals(new BigInteger(1)))
				return realString + "+" + new ComplexI().ToString();
			else if (mImaginaryPart.Equals(new BigInteger(-1)))
				return realString + "-" + new ComplexI().ToString();
			else
				if (imagString.StartsWith("-"))
				return realString + imagString + "*" + new ComplexI().ToString();
			else
				return realString + "+" + imagString + "*" + new ComplexI().ToString();
		}
		
		/// <summary>
		/// Two numbers are equal only when each part's own Equals accepts the other number's
		/// matching part, so a BigInteger part and a double part of the same size may compare
		/// unequal.
		/// </summary>
		public  override bool Equals(System.Object o)
		{
			if (o is ComplexNumber)
			{
				ComplexNumber num = (ComplexNumber) o;
				if (mRealPart.Equals(num.RealPart) && mImaginaryPart.Equals(num.ImaginaryPart))
					return true;
			}
			return false;
		}
		
		/// <summary>
		/// The hash combines both parts by XOR, so numbers that are equal under Equals get the same
		/// hash.
		/// </summary>
		public override int GetHashCode()
		{
			return mRealPart.GetHashCode() ^ mImaginaryPart.GetHashCode();
		}

        #region IConvertible Members

        /// <summary>
        /// The integer conversions narrow the result of longValue or intValue with plain casts. In
        /// the default unchecked context these wrap around rather than throw, so a real part of 300
        /// becomes 44 as a byte.
        /// </summary>
        public ulong ToUInt64(IFormatProvider provider)
        {
            return (ulong) this.longValue();
        }

        public sbyte ToSByte(IFormatProvider provider)
        {
            return (sbyte) this.intValue();
        }

        public double ToDouble(IFormatProvider provider)
        {
            return this.doubleValue();
        }

        public DateTime ToDateTime(IFormatProvider provider)
        {
            return new DateTime();
        }

        public float ToSingle(IFormatProvider provider)
        {
            return this.floatValue();
        }

        public bool ToBoolean(IFormatProvider provider)
        {
            return false;
        }

        /// <summary>
        /// This goes through the 64-bit path and then narrows, rather than calling intValue
        /// directly.
        /// </summary>
        public int ToInt32(IFormatProvider provider)
        {
            return (int) this.ToInt64(provider);
        }

        public ushort ToUInt16(IFormatProvider provider)
        {
            return (ushort) this.intValue();
        }

        public short ToInt16(IFormatProvider provider)
        {
            return (short) this.intValue();
        }

        string System.IConvertible.ToString(IFormatProvider provider)
        {
            return this.ToString();
        }

        public byte ToByte(IFormatProvider provider)
        {
            return (byte) this.intValue();
        }

        public char ToChar(IFormatProvider provider)
        {
            return (char) 0;
        }

        public long ToInt64(IFormatProvider provider)
        {
            return this.longValue();
        }

        public TypeCode GetTypeCode()
        {
            return TypeCode.Empty;
        }

        /// <summary>
        /// Because this passes through longValue, any fraction is rounded away before the decimal
        /// is made: a real part of 2.5 gives 2.
        /// </summary>
        public decimal ToDecimal(IFormatProvider provider)
        {
            return (decimal) this.longValue();
        }

        public object ToType(Type conversionType, IFormatProvider provider)
        {
            return null;
        }

        public uint ToUInt32(IFormatProvider provider)
        {
            return (uint) this.longValue();
        }

        #endregion
    }
}
