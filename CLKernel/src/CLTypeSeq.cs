using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// A sequence of types, the domain of a signature: Integer,Float.
   /// </summary>
   [Serializable]
   public class CLTypeSeq : CLElement
   {
      /// <summary>
      /// The CLType elements in order.
      /// </summary>
      private ArrayList mTypes = ArrayList.Synchronized(new ArrayList(10));
      public virtual ArrayList Types
      {
         get
         {
            return mTypes;
         }
      }

      public CLTypeSeq(CLType type)
      {
         mTypes.Add(type);
      }

      /// <summary>
      /// The sequence typeSeq (which may be null) with type added at the end. Doesn't copy: the
      /// list of typeSeq is shared and grows too.
      /// </summary>
      public CLTypeSeq(CLTypeSeq typeSeq, CLType type)
      {
         if (typeSeq != null)
         {
            mTypes = typeSeq.Types;
         }
         mTypes.Add(type);
      }

      /// <summary>
      /// Answers a new sequence of the evaluated types.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         CLTypeSeq res = null;
         for (int i = 0; i < mTypes.Count; i++)
         {
            res = new CLTypeSeq(res, (CLType) ((CLType) mTypes[i]).Evaluate(context));
         }
         context.Answer = res;
         return context;
      }

      /// <summary>
      /// A sequence of types has no type of its own.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         return null;
      }

      public override String GetString(LangContext lang)
      {
         String res = "";
         for (int i = 0; i < mTypes.Count; i++)
         {
            if (i > 0)
            {
               res += lang.Get("DELIMITER");
            }
            res += ((CLType) mTypes[i]).GetString(lang);
         }
         return res;
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         String res = "";
         for (int i = 0; i < mTypes.Count; i++)
         {
            if (i > 0)
            {
               res += ",";
            }
            res += ((CLType) mTypes[i]).GenerateEPL(set, file, cls, code).Code;
         }
         return new EPLCode(res);
      }
   }
}
