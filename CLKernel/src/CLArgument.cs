using System;

namespace coach.CLKernel
{
   /// <summary>
   /// An argument of a procedure or function: a name with its type, x:Integer. An argument
   /// written without a type has the type Object.
   /// </summary>
   [Serializable]
   public class CLArgument : CLElement
   {
      private CLTypeAssignment mTypedName;
      public virtual CLTypeAssignment TypedName
      {
         get
         {
            return mTypedName;
         }
      }

      /// <summary>
      /// True when a call passes this argument unevaluated (the "hold" attribute).
      /// </summary>
      private bool mHoldOnInput = false;
      public virtual bool HoldOnInput
      {
         get
         {
            return mHoldOnInput;
         }
         set
         {
            mHoldOnInput = value;
         }
      }

      public CLArgument(String name)
      {
         mTypedName = new CLTypeAssignment(name, new CLType("Object"));
      }

      public CLArgument(CLTypeAssignment typedName)
      {
         mTypedName = typedName;
      }

      /// <summary>
      /// Declares the argument as a variable of its type in the context.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         return mTypedName.execute(context);
      }

      /// <summary>
      /// Declares the argument in the checking context and gives its type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         mTypedName.TypeEvaluate(context);
         return (CLType) mTypedName.RightHandSide;
      }

      public override String GetString(LangContext lang)
      {
         return mTypedName.GetString(lang);
      }

      /// <summary>
      /// The parameter as the target declares it: type and name, like "int x".
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         return new EPLCode(mTypedName.RightHandSide.GenerateEPL(set, file, cls, code).Code + " "
            + ((CLIdentifier) mTypedName.LeftHandSide).Name);
      }
   }
}
