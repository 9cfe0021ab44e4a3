using System;
using System.Collections;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// Code in MSIL form. The elements emit their IL straight through the generator il into the
   /// method being built, so the lines of the block stay empty.
   /// </summary>
   public class MSILCode : EPLCode
   {
      /// <summary>
      /// Type context of the method: it tells which names are local variables.
      /// </summary>
      private Context mTypeContext;

      /// <summary>
      /// The local variables declared so far, by name.
      /// </summary>
      private Hashtable mLocals = new Hashtable();

      /// <summary>
      /// The IL generator of the method the code is emitted into.
      /// </summary>
      private ILGenerator mIl;
      public virtual ILGenerator il
      {
         set
         {
            mIl = value;
         }

         get
         {
            return mIl;
         }
      }

      public virtual Context TypeContext
      {
         get
         {
            return mTypeContext;
         }
      }

      public MSILCode(Context typeContext)
      {
         mTypeContext = typeContext;
      }

      /// <summary>
      /// Returns the local variable of the method for a name the type context holds as a
      /// non-global variable, declaring it on first use. Global names get null: they are the
      /// static fields of the class.
      /// </summary>
      public virtual LocalBuilder GetLocalBuilder(String name)
      {
         LocalBuilder local = (LocalBuilder) mLocals[name];
         if (local == null)
         {
            Variable var = mTypeContext.Search(new CLIdentifier(name));
            if (var != null && !var.IsGlobal())
            {
               local = mIl.DeclareLocal(MSILClass.GetClrType(var.Type));
               mLocals[name] = local;
            }
         }
         return local;
      }
   }
}
