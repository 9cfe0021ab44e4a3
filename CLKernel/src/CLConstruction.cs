using System;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// Value assignment "x := e": the right side is evaluated and its value bound to the
   /// identifier on the left. With a type assignment on the left ("x : T := e") the variable is
   /// declared first.
   /// </summary>
   [Serializable]
   public class CLConstruction : CLValueAssignment
   {
      /// <summary>
      /// The declaration in front of the assignment; null for a plain one.
      /// </summary>
      private CLTypeAssignment mTypeAssignment;

      public CLConstruction(String left, CLExpression right)
      {
         mLeftHandSide = new CLIdentifier(left);
         mRightHandSide = right;
      }

      public CLConstruction(CLTypeAssignment left, CLExpression right)
      {
         mTypeAssignment = left;
         mLeftHandSide = left.LeftHandSide;
         mRightHandSide = right;
      }

      /// <summary>
      /// The value is copied (aggregates and objects deeply), so a later update of an element or
      /// attribute of one variable does not change another. The value is also the answer.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         if (mTypeAssignment != null)
         {
            mTypeAssignment.execute(context);
         }
         mRightHandSide.execute(context);
         CLExpression value;
         try
         {
            value = (CLExpression) context.Answer;
         }
         catch (InvalidCastException e)
         {
            throw new InterpreterException(e, "Right hand side of assignment is not an expression!");
         }
         if (value != null)
         {
            value = Copy(value);
         }
         context.Assign(((CLIdentifier) mLeftHandSide).Name, value);
         context.Answer = value;
         return context;
      }

      /// <summary>
      /// A clone of value in which the attributes of an object are copied too, down to its nested
      /// objects, where CLObject.Clone shares them with the original.
      /// </summary>
      internal static CLExpression Copy(CLExpression value)
      {
         CLExpression copy = (CLExpression) value.Clone();
         if (copy is CLObject && ((CLObject) copy).Attributes != null)
         {
            System.Collections.Hashtable attributes = ((CLObject) copy).Attributes.Attributes;
            foreach (Object name in new System.Collections.ArrayList(attributes.Keys))
            {
               if (attributes[name] != null)
                  attributes[name] = Copy((CLExpression) attributes[name]);
            }
         }
         return copy;
      }

      /// <summary>
      /// The variable is found as Context.Assign finds it, in this context or an ancestor, and
      /// is made in this context otherwise. A variable without a type takes the type of the right
      /// side, as an automatic type. A declared type must be a supertype of the right side's
      /// type; an automatic type widens to the smallest common supertype instead. Gives the type
      /// of the right side.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         if (mTypeAssignment != null)
         {
            mTypeAssignment.TypeEvaluate(context);
         }
         CLType rightType = mRightHandSide.TypeEvaluate(context);
         CLIdentifier ident = (CLIdentifier) mLeftHandSide;
         Variable var = null;
         for (Context c = context; c != null && var == null; c = c.Parent)
         {
            var = c.Lookup(ident);
         }
         if (var == null)
         {
            var = new Variable(ident.Name, context);
            context.Assign(ident, var);
         }
         if (var.Type == null)
         {
            var.Type = rightType;
            var.setHasAutomaticType(true);
         }
         else if (rightType != null && !var.Type.IsSuperTypeOf(rightType, context))
         {
            if (var.HasAutomaticType())
            {
               var.Type = var.Type.GetSmallestCommonSuperType(rightType, context);
            }
            else
            {
               throw new TypeCheckingException("Type mismatch in assignment to " + ident.Name
                  + ": " + rightType.ToString() + " is not a " + var.Type.ToString());
            }
         }
         return rightType;
      }

      public override String GetString(LangContext lang)
      {
         if (mTypeAssignment != null)
         {
            return mTypeAssignment.GetString(lang) + lang.Get("VALUE_ASSIGN_OP") + mRightHandSide.GetString(lang);
         }
         return base.GetString(lang);
      }

      /// <summary>
      /// Java and NXC get "x = e;". MSIL stores the value of the right side into the variable.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            mRightHandSide.GenerateEPL(set, file, cls, code);
            EmitStore(((CLIdentifier) mLeftHandSide).Name, cls, code);
            return new EPLCode();
         }
         EPLCode ret = new EPLCode();
         ret.AddLine(mLeftHandSide.GenerateEPL(set, file, cls, code).Code + " = "
            + mRightHandSide.GenerateEPL(set, file, cls, code).Code + ";");
         return ret;
      }

      /// <summary>
      /// MSIL: stores the value on the stack into the named variable, the mirror of
      /// CLIdentifier's load: a local first, else the field of the class. A name with neither
      /// drops the value.
      /// </summary>
      internal static void EmitStore(String name, EPLClass cls, EPLCode code)
      {
         ILGenerator il = ((MSILCode) code).il;
         LocalBuilder lb = ((MSILCode) code).GetLocalBuilder(name);
         if (lb != null)
         {
            il.Emit(OpCodes.Stloc, lb);
         }
         else
         {
            FieldBuilder fb = ((MSILClass) cls).GetFieldBuilder(name);
            if (fb != null)
            {
               il.Emit(OpCodes.Stsfld, fb);
            }
            else
            {
               il.Emit(OpCodes.Pop);
            }
         }
      }
   }
}
