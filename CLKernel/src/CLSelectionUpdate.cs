using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Update of a part of a value: "a[i] := e" sets an element of an aggregate, "o.x := e" an
   /// attribute of an object. Selections nest, as in "a[i].x[j] := e".
   /// </summary>
   [Serializable]
   public class CLSelectionUpdate : CLValueAssignment
   {
      public CLSelectionUpdate(CLSelection left, CLExpression right)
      {
         mLeftHandSide = left;
         mRightHandSide = right;
      }

      /// <summary>
      /// The value is copied like in CLConstruction and is also the answer.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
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
            value = CLConstruction.Copy(value);
         }
         Store(context, (CLSelection) mLeftHandSide, value);
         context.Answer = value;
         return context;
      }

      /// <summary>
      /// Puts value into the part that selection names. The container is the value of the
      /// selection's parent; where it is not an aggregate (or object) yet, a new empty one takes
      /// its place. The changed container is then stored back into the parent, up to the
      /// variable, which is rebound in the context it lives in so that its change is reported.
      /// </summary>
      internal static void Store(Context context, CLSelection selection, CLExpression value)
      {
         Context parentContext = selection.Parent.execute(context);
         CLElement container = parentContext.Answer;
         if (selection is CLElementSelection)
         {
            CLExpressionSeq index = (CLExpressionSeq) ((CLElementSelection) selection).Selector.execute(context).Answer;
            CLAggregate aggregate = container as CLAggregate;
            if (aggregate == null)
            {
               aggregate = new CLAggregate();
            }
            aggregate.SetAt(index, value, context);
            container = aggregate;
         }
         else
         {
            CLObject obj = container as CLObject;
            if (obj == null)
            {
               obj = new CLObject();
            }
            obj.SetAttribute(((CLAttributeSelection) selection).AttrName, value);
            container = obj;
         }
         if (selection.Parent is CLSelection)
         {
            Store(context, (CLSelection) selection.Parent, (CLExpression) container);
         }
         else if (selection.Parent is CLIdentifier)
         {
            parentContext.Assign(((CLIdentifier) selection.Parent).Name, (CLExpression) container);
         }
      }

      /// <summary>
      /// Both sides are checked. An attribute has a declared type, which must be a supertype of
      /// the right side's type; the type of an element follows the value it holds, so element
      /// updates are not checked against it. Gives the type of the right side.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         CLType rightType = mRightHandSide.TypeEvaluate(context);
         CLType leftType = mLeftHandSide.TypeEvaluate(context);
         if (mLeftHandSide is CLAttributeSelection && leftType != null && rightType != null
            && !leftType.IsSuperTypeOf(rightType, context))
         {
            throw new TypeCheckingException("Type mismatch in assignment to " + mLeftHandSide.ToString()
               + ": " + rightType.ToString() + " is not a " + leftType.ToString());
         }
         return rightType;
      }

      /// <summary>
      /// Java sets an element with the set method of its array ("a.set(i, e);"), the mirror of
      /// the get of CLElementSelection; an attribute and NXC elements get "a[i] = e;". MSIL has
      /// no aggregates or objects.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is MSILGenerateSet)
         {
            throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
         }
         String right = mRightHandSide.GenerateEPL(set, file, cls, code).Code;
         EPLCode ret = new EPLCode();
         if (set is JavaGenerateSet && mLeftHandSide is CLElementSelection)
         {
            CLElementSelection sel = (CLElementSelection) mLeftHandSide;
            ret.AddLine(sel.Parent.GenerateEPL(set, file, cls, code).Code + ".set("
               + sel.Selector.GenerateEPL(set, file, cls, code).Code + ", " + right + ");");
         }
         else
         {
            ret.AddLine(mLeftHandSide.GenerateEPL(set, file, cls, code).Code + " = " + right + ";");
         }
         return ret;
      }
   }
}
