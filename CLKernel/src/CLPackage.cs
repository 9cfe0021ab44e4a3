using System;

namespace coach.CLKernel
{
   /// <summary>
   /// A package: beginpackage "name" exports(declarations); local(declarations) program
   /// endpackage. Executing it makes it known to the kernel under its name; an import of that
   /// name runs the program in a context of its own, which then joins the importing context's
   /// search path, so the variables the package declares and assigns are usable there. A
   /// package is a statement, so it can be put like any other.
   /// </summary>
   [Serializable]
   public class CLPackage : CLStatement
   {
      /// <summary>
      /// The name with its quote characters, like "\"motors\"".
      /// </summary>
      private String mName;
      public virtual String Name
      {
         get
         {
            return mName;
         }
         set
         {
            mName = value;
         }
      }

      /// <summary>
      /// The variables the package exports, with their types.
      /// </summary>
      private CLTypeAssignmentSeq mExports;

      /// <summary>
      /// The variables the package declares for its own use; null when there are none.
      /// </summary>
      private CLTypeAssignmentSeq mLocals;

      /// <summary>
      /// The program of the package, run at each import.
      /// </summary>
      private CLStatement mStatement;
      public virtual CLStatement Statement
      {
         get
         {
            return mStatement;
         }
      }

      public CLPackage()
      {
      }

      public CLPackage(CLStringLiteral name, CLTypeAssignmentSeq exports, CLStatement statement)
      {
         mName = name.String;
         mExports = exports;
         mStatement = statement;
      }

      public CLPackage(CLStringLiteral name, CLTypeAssignmentSeq exports, CLTypeAssignmentSeq locals, CLStatement statement)
      {
         mName = name.String;
         mExports = exports;
         mLocals = locals;
         mStatement = statement;
      }

      /// <summary>
      /// Makes the package known to the kernel under its name, replacing one of the same name;
      /// the answer is that name.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         context.Kernel.AssignPackage(mName, this);
         context.Answer = new CLStringLiteral(mName);
         return context;
      }

      /// <summary>
      /// Checks the package in a type context of its own (see GetTypeContext); a package has
      /// no type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         GetTypeContext(context);
         return null;
      }

      public override String GetString(LangContext lang)
      {
         String res = lang.Get("BEGINPACKAGE") + " " + mName + " " + lang.Get("EXPORTS") + lang.Get("LPAREN");
         if (mExports != null)
         {
            res += mExports.GetString(lang);
         }
         res += lang.Get("RPAREN") + lang.Get("NEW_LINE");
         if (mLocals != null)
         {
            res += lang.Get("LOCAL") + lang.Get("LPAREN") + mLocals.GetString(lang) + lang.Get("RPAREN") + "\n";
         }
         if (mStatement != null)
         {
            res += LangContext.Indent(mStatement.GetString(lang)) + "\n";
         }
         return res + lang.Get("ENDPACKAGE");
      }

      /// <summary>
      /// The code of the package's program; its variables are declared by the generator from
      /// the type context (GetTypeContext).
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (mStatement != null)
         {
            return mStatement.GenerateEPL(set, file, cls, code);
         }
         return new EPLCode();
      }

      /// <summary>
      /// Imports the package into a context: a new context named like the package, a child of
      /// that context (so the program sees what it sees, like the lang operators), gets the
      /// exported and local variables, and the program runs in it. Returns that context, which
      /// the importer puts on its search path.
      /// </summary>
      public virtual Context Import(Context context)
      {
         Context packageContext = NewContext(context);
         if (mExports != null)
         {
            mExports.execute(packageContext);
         }
         if (mLocals != null)
         {
            mLocals.execute(packageContext);
         }
         if (mStatement != null)
         {
            mStatement.execute(packageContext);
         }
         return packageContext;
      }

      /// <summary>
      /// The import for type checking: the package's type context (see GetTypeContext).
      /// </summary>
      public virtual Context TypeImport(Context context)
      {
         return GetTypeContext(context);
      }

      /// <summary>
      /// A new context named like the package, a child of the given one, holding the exported
      /// and local variables with their types and what type checking the program declares.
      /// </summary>
      public virtual Context GetTypeContext(Context context)
      {
         Context typeContext = NewContext(context);
         if (mExports != null)
         {
            mExports.TypeEvaluate(typeContext);
         }
         if (mLocals != null)
         {
            mLocals.TypeEvaluate(typeContext);
         }
         if (mStatement != null)
         {
            mStatement.TypeEvaluate(typeContext);
         }
         return typeContext;
      }

      private Context NewContext(Context context)
      {
         Context packageContext = context.newInstance();
         packageContext.Name = mName;
         packageContext.Parent = context;
         return packageContext;
      }
   }
}
