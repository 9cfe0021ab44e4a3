using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// Counting loop: the loop identifier counts from the start value up to the end value, both
   /// included, and the body runs for each count. CLForIWhileLoop adds a condition that is tested
   /// after each count is assigned; the first false one ends the loop.
   ///
   /// &lt;forILoop&gt; ::= for &lt;identifier&gt; := &lt;expression&gt; , &lt;expression&gt; do &lt;statement&gt; enddo
   /// </summary>
   [Serializable]
   public class CLForILoop : CLLoop
   {
      private CLIdentifier mLoopIdentifier;
      private CLExpression mStart, mEnd;

      /// <summary>
      /// The while condition of CLForIWhileLoop; null for a plain counting loop.
      /// </summary>
      protected CLExpression mCondition;

      public CLForILoop(String loopIdent, CLExpression start, CLExpression end, CLStatement body)
      {
         mLoopIdentifier = new CLIdentifier(loopIdent);
         mStart = start;
         mEnd = end;
         mBody = body;
      }

      /// <summary>
      /// Start and end are evaluated once, before the first pass, and must be integers. An end
      /// below the start runs the body no times.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         int first, last;
         try
         {
            mStart.execute(context);
            first = BigInteger.ToInt32(((CLIntegerLiteral) context.Answer).Integer);
            mEnd.execute(context);
            last = BigInteger.ToInt32(((CLIntegerLiteral) context.Answer).Integer);
         }
         catch (InvalidCastException e)
         {
            throw new InterpreterException(e, "Loop bounds are not integers!");
         }
         for (int i = first; i <= last; i++)
         {
            new CLConstruction(mLoopIdentifier.Name, new CLIntegerLiteral(i)).execute(context);
            if (mCondition != null)
            {
               mCondition.execute(context);
               CLElement condition = context.Answer;
               try
               {
                  if (!((CLBooleanLiteral) condition).Bool)
                  {
                     return context;
                  }
               }
               catch (InvalidCastException e)
               {
                  throw new InterpreterException(e, "Condition does not evaluate to a boolean value");
               }
            }
            if (mBody != null)
            {
               mBody.execute(context);
            }
         }
         return context;
      }

      /// <summary>
      /// A typed loop identifier must be a supertype of the start's type; an untyped one is given
      /// that type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         CLType loopType = mLoopIdentifier.TypeEvaluate(context);
         CLType startType = mStart.TypeEvaluate(context);
         mEnd.TypeEvaluate(context);
         if (startType != null)
         {
            if (loopType == null)
            {
               context.AssignType(mLoopIdentifier, startType);
            }
            else if (!loopType.IsSuperTypeOf(startType, context))
            {
               throw new TypeCheckingException("Loop identifier not of appropriate type");
            }
         }
         if (mCondition != null)
         {
            mCondition.TypeEvaluate(context);
         }
         return base.TypeEvaluate(context);
      }

      public override String GetString(LangContext lang)
      {
         String head = lang.Get("FOR") + " " + mLoopIdentifier.GetString(lang) + " " + lang.Get("VALUE_ASSIGN_OP") + " " + mStart.GetString(lang) + lang.Get("COMMA") + " " + mEnd.GetString(lang);
         if (mCondition != null)
         {
            head += " " + lang.Get("WHILE") + " " + mCondition.GetString(lang);
         }
         head += " " + lang.Get("DO");
         if (mBody == null)
         {
            return head + " " + lang.Get("ENDDO");
         }
         return head + "\n" + LangContext.Indent(mBody.GetString(lang)) + "\n" + lang.Get("ENDDO");
      }

      /// <summary>
      /// As Execute: the count runs from the start to the end, both evaluated once, apart from
      /// the loop identifier, which each pass sets to the count before the condition (whose first
      /// false value ends the loop) and the body. Java and NXC count in a block of their own,
      /// "{ int _i = s, _i_end = e; for (; _i &lt;= _i_end; _i++) { i = _i; ... } }"; MSIL keeps
      /// the count and the end in locals as doubles, like every number there.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            ILGenerator il = ((MSILCode) code).il;
            Label test = il.DefineLabel();
            Label exit = il.DefineLabel();
            LocalBuilder counter = il.DeclareLocal(typeof(double));
            LocalBuilder last = il.DeclareLocal(typeof(double));
            mStart.GenerateEPL(set, file, cls, code);
            il.Emit(OpCodes.Stloc, counter);
            mEnd.GenerateEPL(set, file, cls, code);
            il.Emit(OpCodes.Stloc, last);
            il.MarkLabel(test);
            il.Emit(OpCodes.Ldloc, counter);
            il.Emit(OpCodes.Ldloc, last);
            il.Emit(OpCodes.Bgt, exit);
            il.Emit(OpCodes.Ldloc, counter);
            CLConstruction.EmitStore(mLoopIdentifier.Name, cls, code);
            if (mCondition != null)
            {
               EmitBranchIfFalse(mCondition, set, file, cls, code, exit);
            }
            if (mBody != null)
            {
               mBody.GenerateEPL(set, file, cls, code);
            }
            il.Emit(OpCodes.Ldloc, counter);
            il.Emit(OpCodes.Ldc_R8, 1.0);
            il.Emit(OpCodes.Add);
            il.Emit(OpCodes.Stloc, counter);
            il.Emit(OpCodes.Br, test);
            il.MarkLabel(exit);
            return new EPLCode();
         }
         String ident = mLoopIdentifier.GenerateEPL(set, file, cls, code).Code;
         String count = "_" + ident;
         EPLCode loop = new EPLCode();
         loop.AddLine("int " + count + " = " + mStart.GenerateEPL(set, file, cls, code).Code + ", " + count + "_end = " + mEnd.GenerateEPL(set, file, cls, code).Code + ";");
         loop.AddLine("for (; " + count + " <= " + count + "_end; " + count + "++) {");
         loop.AddLine(1, ident + " = " + count + ";");
         if (mCondition != null)
         {
            loop.AddLine(1, "if (!(" + ConditionCode(mCondition, set, file, cls, code) + ")) break;");
         }
         AddBody(loop, set, file, cls, code);
         loop.AddLine("}");
         loop.IncGlobalIndent();
         EPLCode result = new EPLCode("{");
         result.AddCode(loop);
         result.AddLine("}");
         return result;
      }
   }
}
