using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
	/// <summary>
	/// The literal true or false, typed "Boolean" with supertype "Object".
	/// </summary>
	[Serializable]
	public class CLBooleanLiteral : CLValue
	{
		private bool mBool;

		public virtual bool Bool
		{
			get
			{
				return mBool;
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

		public CLBooleanLiteral(bool value)
		{
			mBool = value;
			Type = new CLType("Boolean", "Object");
		}

		protected internal override Context Execute(Context context)
		{
			context.Answer = this;
			return context;
		}

		public override String GetString(LangContext lang)
		{
			return mBool ? ScanStrings.TRUE : ScanStrings.FALSE;
		}

		/// <summary>
		/// For MSIL the value is loaded as the int 1 or 0, which conditions compare with 0; every
		/// other target gets true or false.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (code is MSILCode)
			{
				((MSILCode) code).il.Emit(mBool ? OpCodes.Ldc_I4_1 : OpCodes.Ldc_I4_0);
				return new EPLCode();
			}
			return new EPLCode(GetString(new LangContext("EN")));
		}

		public override bool equals(CLExpression exp)
		{
			return (exp.GetType() == GetType()) && mBool == ((CLBooleanLiteral) exp).Bool;
		}
	}
}
