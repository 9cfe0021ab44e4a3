using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Base of the files the code generators produce. A file knows the type context of the
   /// program it is generated from.
   /// </summary>
   public abstract class EPLFile
   {
      /// <summary>
      /// Type context of the program: the types of its variables.
      /// </summary>
      private Context mTypeContext;
      public virtual Context TypeContext
      {
         get
         {
            return mTypeContext;
         }
      }

      protected EPLFile(Context typeContext)
      {
         mTypeContext = typeContext;
      }

      /// <summary>
      /// Returns the type the type context gives the named variable, or null.
      /// </summary>
      public virtual CLType GetType(String name)
      {
         return mTypeContext.LookupType(new CLIdentifier(name));
      }
   }
}
