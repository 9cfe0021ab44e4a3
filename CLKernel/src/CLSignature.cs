using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// The type of an operator: the types of its arguments and the type of its result,
   /// (Integer,Float)->Float. A signature without domain takes no arguments; one without range
   /// gives a result of unknown type.
   /// </summary>
   [Serializable]
   public class CLSignature : CLType
   {
      private CLTypeSeq mDomainTypeSeq;
      public virtual CLTypeSeq DomainTypeSeq
      {
         get
         {
            return mDomainTypeSeq;
         }
      }

      private CLType mRangeType;
      public virtual CLType RangeType
      {
         get
         {
            return mRangeType;
         }
      }

      public CLSignature(CLType rangeType)
      {
         mRangeType = rangeType;
      }

      public CLSignature(CLTypeSeq domainTypeSeq, CLType rangeType)
      {
         mDomainTypeSeq = domainTypeSeq;
         mRangeType = rangeType;
      }

      public CLSignature(CLType domainType, CLType rangeType)
         : this(new CLTypeSeq(domainType), rangeType)
      {
      }

      /// <summary>
      /// The domain types, an empty list when there is no domain.
      /// </summary>
      private ArrayList Domain()
      {
         return (mDomainTypeSeq != null) ? mDomainTypeSeq.Types : new ArrayList();
      }

      /// <summary>
      /// Answers the signature of the evaluated domain and range types.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         CLTypeSeq domain = null;
         if (mDomainTypeSeq != null)
         {
            mDomainTypeSeq.execute(context);
            domain = (CLTypeSeq) context.Answer;
         }
         CLType range = (mRangeType != null) ? (CLType) mRangeType.Evaluate(context) : null;
         context.Answer = new CLSignature(domain, range);
         return context;
      }

      /// <summary>
      /// (domain)->range; a missing range prints as Object.
      /// </summary>
      public override String GetString(LangContext lang)
      {
         String res = lang.Get("LPAREN");
         if (mDomainTypeSeq != null)
         {
            res += mDomainTypeSeq.GetString(lang);
         }
         res += lang.Get("RPAREN") + lang.Get("RIGHT_ARROW");
         return res + ((mRangeType != null) ? mRangeType.GetString(lang) : "Object");
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
      }

      /// <summary>
      /// True when both take equal argument types and give equal result types.
      /// </summary>
      public virtual bool Compare(CLSignature sig)
      {
         ArrayList mine = Domain();
         ArrayList theirs = sig.Domain();
         if (mine.Count != theirs.Count)
         {
            return false;
         }
         for (int i = 0; i < mine.Count; i++)
         {
            if (!((CLType) mine[i]).equals((CLType) theirs[i]))
            {
               return false;
            }
         }
         if (mRangeType == null)
         {
            return sig.RangeType == null;
         }
         return mRangeType.equals(sig.RangeType);
      }

      public override bool equals(CLExpression exp)
      {
         return (exp is CLSignature) && Compare((CLSignature) exp);
      }

      /// <summary>
      /// The signature with the supertype of the range; a top signature is its own supertype.
      /// </summary>
      public override CLType GetSuperType(Context context)
      {
         if (IsTopType())
         {
            return this;
         }
         return new CLSignature(mDomainTypeSeq, mRangeType.GetSuperType(context));
      }

      /// <summary>
      /// A signature stands for every operator that takes at least its argument types and gives
      /// at most its result type: anotherType (or, for a signature sequence, one of its
      /// signatures) has as many arguments, each argument type a supertype of this one's, and a
      /// result type that is a subtype of this one's.
      /// </summary>
      public override bool IsSuperTypeOf(CLType anotherType, Context context)
      {
         if (anotherType is CLSignatureSeq)
         {
            ArrayList signatures = ((CLSignatureSeq) anotherType).Signatures;
            for (int i = 0; i < signatures.Count; i++)
            {
               if (IsSuperTypeOf((CLSignature) signatures[i], context))
               {
                  return true;
               }
            }
            return false;
         }
         if (!(anotherType is CLSignature))
         {
            return false;
         }
         CLSignature other = (CLSignature) anotherType;
         ArrayList mine = Domain();
         ArrayList theirs = other.Domain();
         if (mine.Count != theirs.Count)
         {
            return false;
         }
         for (int i = 0; i < mine.Count; i++)
         {
            if (!((CLType) theirs[i]).IsSuperTypeOf((CLType) mine[i], context))
            {
               return false;
            }
         }
         return IsTopType() || (other.RangeType != null && mRangeType.IsSuperTypeOf(other.RangeType, context));
      }

      /// <summary>
      /// A signature whose result type is unknown or the top type.
      /// </summary>
      public override bool IsTopType()
      {
         return mRangeType == null || mRangeType.IsTopType();
      }

      public override CLType GetTypeBase()
      {
         return this;
      }
   }
}
