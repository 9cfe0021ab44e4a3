using System;

namespace coach.CLKernel
{
   /// <summary>
   /// An attribute of an object: name = value. An attribute given with a type, name:T = value,
   /// holds its value cast to that type.
   /// </summary>
   [Serializable]
   public class CLAttribute : CLElement
   {
      private CLIdentifier mName;
      public virtual CLIdentifier Name
      {
         get
         {
            return mName;
         }
      }

      private CLExpression mValue;
      public virtual CLExpression Value
      {
         get
         {
            return mValue;
         }
      }

      public CLAttribute(String name, CLExpression value)
      {
         mName = new CLIdentifier(name);
         mValue = value;
      }

      public CLAttribute(CLTypeAssignment typedName, CLExpression value)
      {
         mName = (CLIdentifier) typedName.LeftHandSide;
         mValue = new CLCast(value, (CLType) typedName.RightHandSide);
      }

      /// <summary>
      /// Answers the attribute with its value evaluated.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         CLExpression value = (CLExpression) mValue.Evaluate(context);
         context.Answer = new CLAttribute(mName.Name, value);
         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         return mValue.TypeEvaluate(context);
      }

      public override String GetString(LangContext lang)
      {
         return mName.GetString(lang) + lang.Get("EQUALS") + mValue.GetString(lang);
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
      }
   }
}
