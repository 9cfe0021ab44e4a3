using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// For loop over the elements of a list: each element in turn is assigned to the loop
   /// identifier and the body runs.
   ///
   /// &lt;forLoop&gt; ::= for &lt;identifier&gt; in &lt;expression&gt; do &lt;statement&gt; enddo
   /// </summary>
   [Serializable]
   public class CLForLoop : CLLoop
   {
      private CLIdentifier mLoopIdentifier;
      private CLExpression mLoopDomain;

      public CLForLoop(String loopIdent, CLExpression loopDomain, CLStatement body)
      {
         mLoopIdentifier = new CLIdentifier(loopIdent);
         mLoopDomain = loopDomain;
         mBody = body;
      }

      /// <summary>
      /// The domain must evaluate to a CLAggregate. Null and CLNull elements are skipped, as in
      /// CLForWhileLoop.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         mLoopDomain.execute(context);
         CLExpressionSeq domain;
         try
         {
            domain = ((CLAggregate) context.Answer).Sequence;
         }
         catch (InvalidCastException e)
         {
            throw new InterpreterException(e, "Loop domain does not evaluate to an aggregate!");
         }
         if (domain != null && domain.Expressions != null)
         {
            IEnumerator it = domain.Expressions.GetEnumerator();
            while (it.MoveNext())
            {
               CLExpression element = (CLExpression) it.Current;
               if (element != null && !new CLNull().equals(element))
               {
                  new CLConstruction(mLoopIdentifier.Name, element).execute(context);
                  if (mBody != null)
                  {
                     mBody.execute(context);
                  }
               }
            }
         }
         return context;
      }

      /// <summary>
      /// A typed loop identifier must be a supertype of the domain's element type; an untyped
      /// one is given that type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         CLType loopType = mLoopIdentifier.TypeEvaluate(context);
         CLType domainType = mLoopDomain.TypeEvaluate(context);
         if (domainType != null)
         {
            CLType elementType = domainType.GetElementType();
            if (loopType == null)
            {
               context.AssignType(mLoopIdentifier, elementType);
            }
            else if (!loopType.IsSuperTypeOf(elementType, context))
            {
               throw new TypeCheckingException("Loop identifier not of appropriate type");
            }
         }
         return base.TypeEvaluate(context);
      }

      public override String GetString(LangContext lang)
      {
         String head = lang.Get("FOR") + " " + mLoopIdentifier.GetString(lang) + " " + lang.Get("IN") + " " + mLoopDomain.GetString(lang) + " " + lang.Get("DO");
         if (mBody == null)
         {
            return head + " " + lang.Get("ENDDO");
         }
         return head + "\n" + LangContext.Indent(mBody.GetString(lang)) + "\n" + lang.Get("ENDDO");
      }

      /// <summary>
      /// Java only, as CLForWhileLoop: a loop over indices 1 to _domain.size() that assigns each
      /// element to the loop identifier before the body.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (!(set is JavaGenerateSet))
         {
            throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
         }
         EPLCode result = new EPLCode();
         ((JavaClass) cls).addMember("_domain", "Array");
         result.AddLine("_domain = " + mLoopDomain.GenerateEPL(set, file, cls, code).Code + ";");
         result.AddLine("for (int _i = 1; _i <= _domain.size(); _i++) {");
         CLType loopType = file.GetType(mLoopIdentifier.Name);
         long one = 1;
         // Registers _domain as an array of the loop type with one index, so the element
         // selection below generates correctly.
         file.TypeContext.AssignType(new CLIdentifier("_domain"), new CLType(loopType, new CLIndexSeq(new CLIndex(ref one))));
         result.IncCurrentIndent();
         result.AddLine(mLoopIdentifier.GenerateEPL(set, file, cls, code).Code + " = " + new CLElementSelection(new CLIdentifier("_domain"),
            new CLExpressionSeq(new CLIdentifier("_i"))).GenerateEPL(set, file, cls, code).Code + ";");
         AddBody(result, set, file, cls, code);
         result.DecCurrentIndent();
         result.AddLine("}");
         return result;
      }
   }
}
