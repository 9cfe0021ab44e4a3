using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// Variable is used to store program variables, local variables, and declared variables.
   /// A program variable has no type, and is global in the context where it resides.
   /// A local variable is also of no type (all variables are weakly typed in the coach language).
   /// These local variables are created when a function is executed. They are local
   /// in the sense that they are stored in the environment where the execution is performed.
   /// A declared variable has a type, is declared either internally or externally,
   /// and also is local in the declared context. They are implicitly declared.
   /// </summary>
   public class Variable
   {
      #region Attributes

      private String mName = "";
      public virtual String Name
      {
         set
         {
            mName = value;
         }

         get
         {
            return mName;
         }
      }

      /// <summary>
      /// A placeholder context until the two-argument constructor or the setter replaces it.
      /// </summary>
      private Context mContext = new Context("");
      public virtual Context Context
      {
         set
         {
            mContext = value;
         }

         get
         {
            return mContext;
         }
      }

      /// <summary>
      /// Expression of the variable.
      /// </summary>
      private CLExpression mExpression;

      private CLType mType;
      public virtual CLType Type
      {
         set
         {
            mType = value;
         }

         get
         {
            return mType;
         }
      }

      /// <summary>
      /// Variables are global and unprotected by default. These two properties are write-only; read
      /// them through IsGlobal and IsProtected.
      /// </summary>
      private bool mIsGlobal = true;
      public virtual bool Global
      {
         set
         {
            mIsGlobal = value;
         }
      }

      private bool mIsProtected = false;
      public virtual bool Protected
      {
         set
         {
            mIsProtected = value;
         }
      }

      /// <summary>
      /// Variable dependencies.
      /// </summary>
      private ArrayList mDependencies = ArrayList.Synchronized(new ArrayList(10));


      /// <summary>
      /// A flag to denote the variable has automatic type.
      /// </summary>
      private bool mHasAutomaticType;

      #endregion




      #region Constructors

      public Variable() { }

      public Variable(String name)
      {
         Name = name;
      }

      public Variable(String name, Context context)
      {
         this.Name = name;
         this.Context = context;
      }


      #endregion



      #region Methods

      /// <summary>
      /// True when ident in context is reached through this variable's dependencies, directly or
      /// through the dependencies of the variables they name. An unscoped dependency takes the
      /// scope where a search from this variable's context finds it, or else this context's name. A
      /// scoped one is looked up only when that export context exists.
      /// </summary>
      public virtual bool hasDependency(String ident, Context context)
      {
         if (mDependencies == null)
            return false;

         for (int i = 0; i < mDependencies.Count; i++)
         {
            Dependency dep = (Dependency) mDependencies[i];
            String var_name = dep.Name;
            String var_scope = dep.Scope;

            Variable var = null;

            if (var_scope.Equals(""))
            {
               var = mContext.Search(new CLIdentifier(var_name));
               if (var != null)
                  var_scope = var.Context.Name;
               else
                  var_scope = mContext.Name;
            }
            else
            {
               Context c = mContext.LookupExportContext(var_scope);
               if (c != null)
                  var = c.Lookup(new CLIdentifier(var_name));
            }


            // A match needs both the same name and the same scope name.
            if (var_name.Equals(ident)
               && var_scope.Equals(context.Name))
               return true;
            else if ((var != null) && (var.hasDependency(ident, context)))
               return true;
         }

         return false;
      }

      /// <summary>
      /// return the expression of this variable.
      /// </summary>
      public virtual CLExpression getExpression()
      {
         return mExpression;
      }

      /// <summary>
      /// Set the expression for this variable.
      /// </summary>
      public void setExpression(CLExpression the_Expression)
      {
         // Dependencies are recomputed only for a non-null expression. Setting null keeps the
         // previous list.
         mExpression = the_Expression;
         if (mExpression != null)
            mDependencies = mExpression.dependencies();
      }

      /// <summary>
      /// return true if this variable is global.
      /// </summary>
      public bool IsGlobal()
      {
         return mIsGlobal;
      }

      public bool IsProtected()
      {
         return mIsProtected;
      }

      /// <summary>
      /// returns true if the variable has automatic type
      /// </summary>
      /// <returns>true if the variable has no declared type, otherwise false</returns>
      public bool HasAutomaticType()
      {
         return mHasAutomaticType;
      }

      /// <summary>
      /// set if the variable has automatic type.
      /// </summary>
      /// <param name="hasAutomaticType">true if the variable has automatic type, otherwise false</param>
      public void setHasAutomaticType(bool hasAutomaticType)
      {
         this.mHasAutomaticType = hasAutomaticType;
      }

      #endregion



   }
}
