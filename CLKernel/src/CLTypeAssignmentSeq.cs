using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// A sequence of type assignments, x:Integer; y:Float: the members of a type definition, the
   /// locals of a procedure or function, the exports and locals of a package.
   /// </summary>
   [Serializable]
   public class CLTypeAssignmentSeq : CLElement
   {
      /// <summary>
      /// The CLTypeAssignment elements in order.
      /// </summary>
      private ArrayList mAssignments = ArrayList.Synchronized(new ArrayList(10));
      public virtual ArrayList Assignments
      {
         get
         {
            return mAssignments;
         }
      }

      /// <summary>
      /// The sequence of the two assignments; either may be null.
      /// </summary>
      public CLTypeAssignmentSeq(CLTypeAssignment first, CLTypeAssignment second)
      {
         if (first != null)
         {
            mAssignments.Add(first);
         }
         if (second != null)
         {
            mAssignments.Add(second);
         }
      }

      /// <summary>
      /// The sequence seq (which may be null) with assignment added at the end. Doesn't copy:
      /// the list of seq is shared and grows too.
      /// </summary>
      public CLTypeAssignmentSeq(CLTypeAssignmentSeq seq, CLTypeAssignment assignment)
      {
         if (seq != null)
         {
            mAssignments = seq.Assignments;
         }
         if (assignment != null)
         {
            mAssignments.Add(assignment);
         }
      }

      /// <summary>
      /// Declares each variable with its type in the context.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         for (int i = 0; i < mAssignments.Count; i++)
         {
            ((CLTypeAssignment) mAssignments[i]).execute(context);
         }
         return context;
      }

      /// <summary>
      /// Declares each variable with its type in the checking context; the sequence has no type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         for (int i = 0; i < mAssignments.Count; i++)
         {
            ((CLTypeAssignment) mAssignments[i]).TypeEvaluate(context);
         }
         return null;
      }

      /// <summary>
      /// The assignments separated by semicolons.
      /// </summary>
      public override String GetString(LangContext lang)
      {
         String res = "";
         for (int i = 0; i < mAssignments.Count; i++)
         {
            if (i > 0)
            {
               res += lang.Get("SEMI_COLON") + " ";
            }
            res += ((CLTypeAssignment) mAssignments[i]).GetString(lang);
         }
         return res;
      }

      /// <summary>
      /// The declarations the assignments generate, one per line: in NXC the local declarations
      /// "int x;"; in Java each becomes a member of the class and gives no line.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         EPLCode res = new EPLCode();
         for (int i = 0; i < mAssignments.Count; i++)
         {
            EPLCode declaration = ((CLTypeAssignment) mAssignments[i]).GenerateEPL(set, file, cls, code);
            if (declaration.Code.Length > 0)
            {
               res.AddLine(declaration.Code + ";");
            }
         }
         return res;
      }
   }
}
