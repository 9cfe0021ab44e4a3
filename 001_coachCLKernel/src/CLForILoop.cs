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
      /// Java and NXC: "for (i = s; (i &lt;= e) &amp;&amp; (c); i++) { ... }", the condition only
      /// with one. MSIL keeps the count in the loop identifier's variable as a double, like
      /// every number there: the test at the top jumps out when it is above the end (or the
      /// condition is false), and after the body the count is raised by one.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            ILGenerator il = ((MSILCode) code).il;
            Label test = il.DefineLabel();
            Label exit = il.DefineLabel();
            mStart.GenerateEPL(set, file, cls, code);
            CLConstruction.EmitStore(mLoopIdentifier.Name, cls, code);
            il.MarkLabel(test);
            mLoopIdentifier.GenerateEPL(set, file, cls, code);
            mEnd.GenerateEPL(set, file, cls, code);
            il.Emit(OpCodes.Bgt, exit);
            if (mCondition != null)
            {
               EmitBranchIfFalse(mCondition, set, file, cls, code, exit);
            }
            if (mBody != null)
            {
               mBody.GenerateEPL(set, file, cls, code);
            }
            mLoopIdentifier.GenerateEPL(set, file, cls, code);
            il.Emit(OpCodes.Ldc_R8, 1.0);
            il.Emit(OpCodes.Add);
            CLConstruction.EmitStore(mLoopIdentifier.Name, cls, code);
            il.Emit(OpCodes.Br, test);
            il.MarkLabel(exit);
            return new EPLCode();
         }
         String ident = mLoopIdentifier.GenerateEPL(set, file, cls, code).Code;
         String loopTest = ident + " <= " + mEnd.GenerateEPL(set, file, cls, code).Code;
         if (mCondition != null)
         {
            loopTest = "(" + loopTest + ") && (" + ConditionCode(mCondition, set, file, cls, code) + ")";
         }
         EPLCode result = new EPLCode();
         result.AddLine("for (" + ident + " = " + mStart.GenerateEPL(set, file, cls, code).Code + "; " + loopTest + "; " + ident + "++) {");
         AddBody(result, set, file, cls, code);
         result.AddLine("}");
         return result;
      }
   }
}
