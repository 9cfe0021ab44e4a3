using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Definition "x == e": the right side is bound to the identifier unevaluated, so x stands for
   /// e itself. This binds operators, events and type definitions to their names, and makes a
   /// formula follow the variables it depends on. With a type assignment on the left
   /// ("x : T == e") the variable is declared first.
   /// </summary>
   [Serializable]
   public class CLDefinitionAssignment : CLAssignment
   {
      /// <summary>
      /// The declaration in front of the definition; null for a plain one.
      /// </summary>
      private CLTypeAssignment mTypeAssignment;

      public CLDefinitionAssignment(String left, CLExpression right)
      {
         mLeftHandSide = new CLIdentifier(left);
         mRightHandSide = right;
      }

      public CLDefinitionAssignment(CLTypeAssignment left, CLExpression right)
      {
         mTypeAssignment = left;
         mLeftHandSide = left.LeftHandSide;
         mRightHandSide = right;
      }

      /// <summary>
      /// The answer is the bound expression.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         if (mTypeAssignment != null)
         {
            mTypeAssignment.execute(context);
         }
         context.Assign(((CLIdentifier) mLeftHandSide).Name, mRightHandSide);
         context.Answer = mRightHandSide;
         return context;
      }

      /// <summary>
      /// The definition is bound in the checking context as well, so type definitions and
      /// constants can be found there, and an undeclared variable takes the type of the right
      /// side (the signature of an operator). Gives that type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         if (mTypeAssignment != null)
         {
            mTypeAssignment.TypeEvaluate(context);
         }
         CLType type = mRightHandSide.TypeEvaluate(context);
         CLIdentifier ident = (CLIdentifier) mLeftHandSide;
         Variable var = context.Lookup(ident);
         if (var == null)
         {
            var = new Variable(ident.Name, context);
            context.Assign(ident, var);
         }
         var.setExpression(mRightHandSide);
         if (var.Type == null)
         {
            var.Type = type;
            var.setHasAutomaticType(true);
         }
         return type;
      }

      public override String GetString(LangContext lang)
      {
         String left = (mTypeAssignment != null) ? mTypeAssignment.GetString(lang) : mLeftHandSide.GetString(lang);
         return left + lang.Get("DEF_ASSIGN_OP") + mRightHandSide.GetString(lang);
      }

      /// <summary>
      /// Java and NXC get "x = e;", or nothing when the target has no code for e (an operator
      /// outside Java). In MSIL a value is stored like an assignment; operators, events and types
      /// have no MSIL form and emit nothing.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            if (!(mRightHandSide is CLDefinition) && !(mRightHandSide is CLType))
            {
               mRightHandSide.GenerateEPL(set, file, cls, code);
               CLConstruction.EmitStore(((CLIdentifier) mLeftHandSide).Name, cls, code);
            }
            return new EPLCode();
         }
         EPLCode ret = new EPLCode();
         EPLCode right = mRightHandSide.GenerateEPL(set, file, cls, code);
         if (right != null)
         {
            ret.AddLine(mLeftHandSide.GenerateEPL(set, file, cls, code).Code + " = " + right.Code + ";");
         }
         return ret;
      }
   }
}
