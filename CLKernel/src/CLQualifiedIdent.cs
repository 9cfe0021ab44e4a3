using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// A name taken from a given scope: name@"scope", the scope being a package or a context
   /// named by its quoted name. It refers to the variable of that name in the context the scope
   /// exports (Context.LookupExportContext).
   /// </summary>
   [Serializable]
   public class CLQualifiedIdent : CLObjectReference
   {
      private String mName;
      public virtual String Name
      {
         get
         {
            return mName;
         }
      }

      /// <summary>
      /// The scope as a string literal holding its quoted name, like "\"math\"".
      /// </summary>
      private CLStringLiteral mScope;
      public virtual CLStringLiteral Scope
      {
         get
         {
            return mScope;
         }
      }

      public CLQualifiedIdent(String name, CLStringLiteral scope)
      {
         mName = name;
         mScope = scope;
      }

      /// <summary>
      /// The variable of the name in the scope's context; null when the scope or the name is
      /// unknown.
      /// </summary>
      private Variable Find(Context context)
      {
         Context scope = context.LookupExportContext(mScope.String);
         if (scope != null)
         {
            return scope.Lookup(new CLIdentifier(mName));
         }
         return null;
      }

      /// <summary>
      /// Like an identifier: the bound expression is evaluated in the context of its variable,
      /// which is returned, and its value is the answer there and in the calling context. An
      /// unbound name answers itself.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         Variable var = Find(context);
         if (var != null && var.getExpression() != null)
         {
            Context bindContext = var.getExpression().execute(var.Context);
            context.Answer = bindContext.Answer;
            return bindContext;
         }
         context.Answer = this;
         return context;
      }

      /// <summary>
      /// The declared type of the variable in the scope, or null.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         Variable var = Find(context);
         return (var != null) ? var.Type : null;
      }

      public override String GetString(LangContext lang)
      {
         return mName + lang.Get("QUALIFIER") + mScope.GetString(lang);
      }

      /// <summary>
      /// Java names the member of the package object, _scope.name; the other targets the bare
      /// name.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         if (set is JavaGenerateSet)
         {
            return new EPLCode("_" + CLStringLiteral.UnQuote(mScope.String) + "." + mName);
         }
         return new CLIdentifier(mName).GenerateEPL(set, file, cls, code);
      }

      public override bool equals(CLExpression exp)
      {
         return (exp is CLQualifiedIdent) && mName.Equals(((CLQualifiedIdent) exp).Name)
            && mScope.String.Equals(((CLQualifiedIdent) exp).Scope.String);
      }

      public override ArrayList dependencies()
      {
         ArrayList deps = ArrayList.Synchronized(new ArrayList(10));
         deps.Add(new Dependency(mName, mScope.String));
         return deps;
      }
   }
}
