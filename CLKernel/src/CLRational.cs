/*
 * Wraps a Rational as a literal number value whose type is "Rational" with supertype "Number". It
 * evaluates to itself, converts other values into a whole-number Rational on setValue, and casts
 * to Integer and Float directly, leaving other targets to the base class.
 */
namespace coach.CLKernel
{
	using System;
	using Emit = System.Reflection.Emit;
	using Hashtable = System.Collections.Hashtable;

	[Serializable]
	public class CLRational:CLNumberValue
	{
		// Fields & Properties
		private Rational mRational = new Rational();
		virtual public Rational Rational
		{
			get
			{
				return (mRational);
			}
			set
			{
				mRational = value;
			}
			
		}
		
		// constructors
		public CLRational()
		{
			// mark the type as Rational
			Type = new CLType("Rational", "Number");
		}
		public CLRational(Rational rational)
		{
			mRational = rational;
			// mark the type as Rational
			Type = new CLType("Rational", "Number");
		}
		
		// methods
		protected internal override Context Execute(Context context)
		{
			// A rational literal needs no evaluation, so this object itself becomes the answer.
			context.Answer = this;
			return (context);
		}
		
		// Visualization methods
		public override System.String GetString(LangContext lang)
		{
			return (mRational.ToString());
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// Rationals have no target-language form, so generation always throws, with the
			// value's text in the message.
			throw new EPLGenerateException("Exception during generating EPL: " 
				+ GetString(new LangContext("EN")) + " not supported!");
		}
		
		public override bool equals(CLExpression exp)
		{
			// Runtime types must match exactly, so a subclass or any other number type with the
			// same value is never equal; otherwise Rational.Equals decides.
			return (exp.GetType() == GetType()) 
				&& mRational.Equals(((CLRational) exp).Rational);
		}

		// get and set the value
		public override System.IConvertible getValue()
		{
			return mRational;
		}
		
		public override void  setValue(System.IConvertible val)
		{
			// A Rational is stored as is; anything else becomes an integer over 1, taken from
			// intValue for Constant or ComplexNumber and from Convert.ToInt32 otherwise, so a
			// double 2.6 is stored as 3/1.
			if (val is Rational)
                mRational = (Rational)val;
			else
                mRational = new Rational(new BigInteger((val is Rational || val is Constant || val is ComplexNumber) ? (int) SupportClass.InvokeMethodAsVirtual(val, "intValue", new object[0]) : System.Convert.ToInt32(val)), new BigInteger(1L));
		}
		
		public override CLExpression Cast(CLType aType, Context context)
		{
			// Integer and Float are built from longValue and doubleValue; every other target type
			// goes to the base cast.
			if (aType.equals(new CLType("Integer")))
			{
				return new CLIntegerLiteral(mRational.longValue());
			}
			else
                if (aType.equals(new CLType("Float")))
            {
                return new CLFloatLiteral(mRational.doubleValue());
            }
            else 
                return base.Cast(aType, context);
		}

        // sign
        // Returns -1/0/+1 for Real/Complex Numbers
        public override int sign()
        {
            // Multiplying both signs gives the sign of the value even with a negative denominator:
            // -3/-4 gives (-1)(-1) = 1, and 0/5 gives 0.
            return BigInteger.Sign(mRational.Numerator) * BigInteger.Sign(mRational.Denominator);
        }
	}
}
