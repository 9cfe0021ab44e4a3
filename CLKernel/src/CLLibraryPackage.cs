using System;

namespace coach.CLKernel
{
   /// <summary>
   /// The base of the library packages (lang, math, utilities, ...): a package whose exports are
   /// defined in code. A library package's Import makes a new LocalContext, clears the exports
   /// and defines each export (DefineExport) in it, and returns it.
   /// </summary>
   [Serializable]
   public abstract class CLLibraryPackage : CLPackage
   {
      /// <summary>
      /// The context holding the exports of the latest import.
      /// </summary>
      private Context mLocalContext;
      public virtual Context LocalContext
      {
         get
         {
            return mLocalContext;
         }
         set
         {
            mLocalContext = value;
         }
      }

      protected CLLibraryPackage()
      {
      }

      /// <summary>
      /// Removes all exports from LocalContext.
      /// </summary>
      public virtual void ClearExports()
      {
         if (mLocalContext != null)
         {
            mLocalContext.Clear();
         }
      }

      /// <summary>
      /// Defines an export in LocalContext for the import into context: a variable of the name,
      /// of the given type (the signatures of an operator), holding the value. A protected
      /// export cannot be assigned a new value.
      /// </summary>
      public virtual void DefineExport(String name, CLType type, CLExpression value, Context context, bool isProtected)
      {
         Variable var = new Variable(name, mLocalContext);
         var.Type = type;
         var.Protected = isProtected;
         var.setExpression(value);
         mLocalContext.Assign(new CLIdentifier(name), var);
      }

      /// <summary>
      /// The exports carry their types, so type checking imports the package as execution does.
      /// </summary>
      public override Context TypeImport(Context context)
      {
         return Import(context);
      }

      /// <summary>
      /// A library package evaluates to itself.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         context.Answer = this;
         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         return null;
      }

      /// <summary>
      /// The package's (quoted) name.
      /// </summary>
      public override String GetString(LangContext lang)
      {
         return Name;
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
      }
   }
}
