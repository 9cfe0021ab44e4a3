using System;
using System.Collections;
namespace coach.CLKernel
{
	/// <summary>
	/// Procedure call Statement
	/// 
	/// <statement> ::= <object_name> <argument_seq>
	/// </summary>
	[System.Serializable()]
	public class CLProcedureCall:CLStatement
	{
		/// <summary>
		/// Starts with an empty CLCall so every member below can delegate without a null check.
		/// </summary>
		private CLCall mCall = new CLCall();
		
		/// <summary> Create a procedure call statement
		/// </summary>
		public CLProcedureCall()
		{}
		
		/// <summary> Create a procedure call statement
		/// <param> objName object name that has the function to call
		/// <param> args arguments to pass into function call
		/// </summary>
		public CLProcedureCall(CLObjectReference objName, CLExpressionSeq args)
		{
			mCall = new CLCall(objName, args);
		}
		
		/// <summary> Execute the function and pass attribute and argument values into it
		/// </summary>
		protected internal override Context Execute(Context context)
		{
			return mCall.execute(context);
		}
		
		/// <summary> Find the return type of the procedure call
		/// </summary>
		public override CLType TypeEvaluate(Context context)
		{
			return mCall.TypeEvaluate(context);
		}
		
		/// <summary> Get a string representation of the procedure call
		/// </summary>
		public override System.String GetString(LangContext lang)
		{
			return mCall.GetString(lang);
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// As a statement the call ends with ";"; MSIL code has no lines, and the value of a
			// function called as a statement is dropped.
			EPLCode call = mCall.GenerateEPL(set, file, cls, code);
			if (set is MSILGenerateSet && mCall.LeavesValue)
			{
				((MSILCode) code).il.Emit(System.Reflection.Emit.OpCodes.Pop);
			}
			return (set is MSILGenerateSet) ? call : new EPLCode(call.Code + ";");
		}

		/// <summary>
		/// Equality and dependencies are those of the wrapped call.
		/// </summary>
		public bool equals(CLExpression exp)
		{
			return mCall.equals(exp);
		}

		public virtual System.Collections.ArrayList dependencies()
		{
			return mCall.dependencies();
		}
		
	}
}
