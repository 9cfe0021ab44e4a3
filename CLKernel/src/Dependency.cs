using System;

namespace coach.CLKernel
{
   /// <summary>
   /// A variable an expression depends on: its name and the name of the scope it is taken
   /// from, "" when the scope is where the name is found. Two dependencies are equal when name
   /// and scope are, so lists of dependencies can drop duplicates.
   /// </summary>
   [Serializable]
   public class Dependency
   {
      private String mName;
      public virtual String Name
      {
         get
         {
            return mName;
         }
      }

      private String mScope;
      public virtual String Scope
      {
         get
         {
            return mScope;
         }
      }

      public Dependency(String name, String scope)
      {
         mName = name;
         mScope = scope;
      }

      public override bool Equals(Object obj)
      {
         Dependency dep = obj as Dependency;
         return dep != null && String.Equals(mName, dep.Name) && String.Equals(mScope, dep.Scope);
      }

      public override int GetHashCode()
      {
         return (mName == null ? 0 : mName.GetHashCode()) ^ (mScope == null ? 0 : mScope.GetHashCode());
      }
   }
}
