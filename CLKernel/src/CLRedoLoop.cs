namespace coach.CLKernel
{
	using System;
	using Emit = System.Reflection.Emit;
	using Hashtable = System.Collections.Hashtable;
	using System.Text;

	/// <summary>
	/// Runs the body a fixed number of times. The interpreter evaluates the count once, before the
	/// first pass.
	/// </summary>
	[Serializable]
	public class CLRedoLoop : CLLoop
	{
		// Fields and properties
		private CLExpression mNumberRepetitions;
		virtual public CLExpression NumberRepetitions
		{
			get
			{
				return (mNumberRepetitions);
			}
			set
			{
				mNumberRepetitions = value;
			}
		}
		// Constructors
		public CLRedoLoop()
			: base()
		{
		}
		public CLRedoLoop(CLExpression numberReps, CLStatement body)
		{
			mNumberRepetitions = numberReps;
			mBody = body;
		}
		// Methods
		protected internal override Context Execute(Context context)
		{
			// evaluate NumberRepetitions
			mNumberRepetitions.execute(context);
			try
			{
				int numReps;
				CLElement reps = context.Answer;
				// The count must evaluate to an integer literal; anything else reports the "not an
				// integer" error. A count of zero or below runs the body no times.
				numReps =
					BigInteger.ToInt32(((CLIntegerLiteral) reps).Integer);
				// execute statements
				for (int i = 0; i < numReps; i++)
				{
					if (mBody != null)
					{
						// execute the body once
						mBody.execute(context);
					}
				}
			}
			catch (System.InvalidCastException e)
			{
				throw new InterpreterException(e, "Number of repetitions is not an integer!");
			}
			return context;
		}

		// Visualization methods
		public override System.String GetString(LangContext lang)
		{
			if (mBody != null)
			{
				return (lang.Get("REDO") + " " + 
					mNumberRepetitions.GetString(lang)	+ "\n" +  
					LangContext.Indent(mBody.GetString(lang)) + "\n" + 
					lang.Get("ENDREDO"));
			}
			else
			{
				return (lang.Get("REDO") + " " + 
					mNumberRepetitions.GetString(lang) + "\n" +  
					lang.Get("ENDREDO"));
			}
		}
		// code generation
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// The counter is compared with the count before each pass, so a count of zero or less
			// runs no pass. The count expression is regenerated here, so it is re-evaluated before
			// every pass. Example: with count 3 the counter reads 0, 1, 2 before each pass, and Blt
			// loops while it is below 3.
			if (set is MSILGenerateSet)
			{
				// generate idiom
				// Index Stack Variable for Loop Counter
				((MSILCode) code).il.Emit(Emit.OpCodes.Ldc_I4_0);
				// declare and store local variable  
				Emit.LocalBuilder iVar = ((MSILCode) code).il.DeclareLocal(typeof (System.Int32));
				((MSILCode) code).il.Emit(Emit.OpCodes.Stloc,iVar);
				// mark label
				Emit.Label L_AGAIN = ((MSILCode) code).il.DefineLabel();
				Emit.Label L_TEST = ((MSILCode) code).il.DefineLabel();
				((MSILCode) code).il.Emit(Emit.OpCodes.Br,L_TEST);
				((MSILCode) code).il.MarkLabel(L_AGAIN);
				if (mBody != null)
				{
					mBody.GenerateEPL(set, file, cls, code);
				}
				// Idiom needs to incrment teh index and check for termination
				// increment loop variable
				((MSILCode) code).il.Emit(Emit.OpCodes.Ldloc,iVar);
				((MSILCode) code).il.Emit(Emit.OpCodes.Ldc_I4_1);
				((MSILCode) code).il.Emit(Emit.OpCodes.Add);
				((MSILCode) code).il.Emit(Emit.OpCodes.Stloc,iVar);
				// compare with max value
				((MSILCode) code).il.MarkLabel(L_TEST);
				((MSILCode) code).il.Emit(Emit.OpCodes.Ldloc,iVar);
				// load loop counter
				mNumberRepetitions.GenerateEPL(set, file, cls, code);
				// convert to integer
				((MSILCode) code).il.Emit(Emit.OpCodes.Conv_I4);
				// compare and go if necessary
				((MSILCode) code).il.Emit(Emit.OpCodes.Blt,L_AGAIN);
				return (new EPLCode());
			}
			else
			{
				//JAVA - non-debug mode
				EPLCode loopCode = new EPLCode();
				// open loop 
				loopCode.AddLine("for (int _i = 1; _i <= " 
								 + mNumberRepetitions.GenerateEPL(set, file, cls, code).Code + "; _i++) {");

				// generate body code debug
				if (mBody != null)
				{
					EPLCode body = mBody.GenerateEPL(set, file, cls, code);
					body.IncGlobalIndent();
					loopCode.AddCode(body);
				}
				loopCode.AddLine("}");
				// return result
				return (loopCode);
			}
		}
	}
}
