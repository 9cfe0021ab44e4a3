using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// The scope a program runs in. A context holds its own variables by name, the answer of the
   /// last evaluation, a parent (the calling context of an operator call) and a search path of
   /// imported package contexts. Observers are told of every variable whose value is assigned
   /// here (the Variable is the notification data) and of every program position reached (the
   /// ProgramPosition).
   /// </summary>
   public class Context : SupportClass.Observable
   {
      #region Members

      /// <summary>
      /// Kernel the context belongs to; null for a context made with only a name.
      /// </summary>
      private Kernel mKernel;
      public virtual Kernel Kernel
      {
         get
         {
            return mKernel;
         }
      }

      /// <summary>
      /// Name of the scope, e.g. "\"Global\"" for the root context or "\"lang\"" for the
      /// context of an imported package. Contexts of an operator call share their caller's name.
      /// </summary>
      private String mName;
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
      /// Name of the operator whose call created this context; "" outside a call.
      /// </summary>
      private String mLocalName = "";
      public virtual String LocalName
      {
         set
         {
            mLocalName = value;
         }

         get
         {
            return mLocalName;
         }
      }

      /// <summary>
      /// The enclosing context: searched after this one and the contexts on its search path.
      /// </summary>
      private Context mParent;
      public virtual Context Parent
      {
         set
         {
            mParent = value;
         }

         get
         {
            return mParent;
         }
      }

      /// <summary>
      /// Result of the last element executed in this context.
      /// </summary>
      private CLElement mAnswer;
      public virtual CLElement Answer
      {
         set
         {
            mAnswer = value;
         }

         get
         {
            return mAnswer;
         }
      }

      /// <summary>
      /// The variables of this context, keyed by name.
      /// </summary>
      private Hashtable mVariables = Hashtable.Synchronized(new Hashtable());
      public virtual Hashtable Variables
      {
         get
         {
            return mVariables;
         }
      }

      /// <summary>
      /// Version of the language the program is written in. "C5L" selects the old style, where
      /// an operator f returns the value of its local variable _f and an operator without
      /// arguments is called when it is named.
      /// </summary>
      private String mCLVersion = "C6L";
      public virtual String CLVersion
      {
         set
         {
            mCLVersion = value;
         }

         get
         {
            return mCLVersion;
         }
      }

      /// <summary>
      /// Type returned by the operator body checked in this context; null when it returns none.
      /// </summary>
      private CLType mReturnType;
      public virtual CLType ReturnType
      {
         set
         {
            mReturnType = value;
         }

         get
         {
            return mReturnType;
         }
      }

      /// <summary>
      /// Client told of each program position reached in this context or in a context below it.
      /// </summary>
      private CoachClient mCoachClient;
      public virtual CoachClient CoachClient
      {
         set
         {
            mCoachClient = value;
         }

         get
         {
            return mCoachClient;
         }
      }

      /// <summary>
      /// Contexts of the imported packages, searched in import order after this context's own
      /// variables.
      /// </summary>
      private ArrayList mSearchPath = ArrayList.Synchronized(new ArrayList(10));

      #endregion



      #region Constructors

      public Context(String name) : this(null, name) { }

      public Context(Kernel kernel, String name)
      {
         mKernel = kernel;
         mName = name;
      }

      #endregion



      #region Methods

      /// <summary>
      /// A new empty context of the same kernel, name and language version, without parent or
      /// search path.
      /// </summary>
      public virtual Context newInstance()
      {
         Context context = new Context(mKernel, mName);
         context.CLVersion = mCLVersion;
         return context;
      }

      /// <summary>
      /// The variable of this name in this context only, or null.
      /// </summary>
      public virtual Variable Lookup(CLIdentifier identifier)
      {
         return (Variable) mVariables[identifier.Name];
      }

      /// <summary>
      /// The variable an identifier refers to: looked up in this context, then in the contexts on
      /// its search path, then the same way in the parent and its ancestors. Null when it is not
      /// found or the reference is not an identifier.
      /// </summary>
      public virtual Variable Search(CLObjectReference reference)
      {
         if (!(reference is CLIdentifier))
            return null;

         CLIdentifier identifier = (CLIdentifier) reference;
         for (Context c = this; c != null; c = c.Parent)
         {
            Variable var = c.Lookup(identifier);
            if (var != null)
               return var;

            Context[] path = (Context[]) c.mSearchPath.ToArray(typeof(Context));
            for (int i = 0; i < path.Length; i++)
            {
               var = path[i].Lookup(identifier);
               if (var != null)
                  return var;
            }
         }

         return null;
      }

      /// <summary>
      /// The declared type of the variable a reference finds (see Search), or null.
      /// </summary>
      public virtual CLType LookupType(CLObjectReference reference)
      {
         Variable var = Search(reference);
         if (var != null)
            return var.Type;

         return null;
      }

      /// <summary>
      /// Assigns a value to a variable. A variable of that name in this context or one of its
      /// ancestors gets the value; otherwise a new variable of this context is made. The context
      /// that holds the variable tells its observers. A protected variable cannot be assigned.
      /// </summary>
      public virtual void Assign(String name, CLExpression value)
      {
         Context owner = Owner(name);
         if (owner == null)
            owner = this;

         Variable var = (Variable) owner.Variables[name];
         if (var == null)
         {
            var = new Variable(name, owner);
            owner.Variables[name] = var;
         }
         else if (var.IsProtected())
         {
            throw new InterpreterException(name + " is protected!");
         }

         var.setExpression(value);
         owner.Changed(var);
      }

      /// <summary>
      /// Binds a variable to the identifier's name in this context, replacing any variable of that
      /// name here. The variable keeps the context it was made with. Observers are told when the
      /// variable already has a value.
      /// </summary>
      public virtual void Assign(CLIdentifier identifier, Variable var)
      {
         mVariables[identifier.Name] = var;
         if (var.getExpression() != null)
            Changed(var);
      }

      /// <summary>
      /// Gives a variable its type: the variable of that name in this context or an ancestor, or
      /// else a new variable of this context without a value.
      /// </summary>
      public virtual void AssignType(CLIdentifier identifier, CLType type)
      {
         String name = identifier.Name;
         Context owner = Owner(name);
         Variable var;
         if (owner != null)
         {
            var = (Variable) owner.Variables[name];
         }
         else
         {
            var = new Variable(name, this);
            mVariables[name] = var;
         }

         var.Type = type;
      }

      /// <summary>
      /// Removes the variable of that name from this context.
      /// </summary>
      public virtual void Remove(CLIdentifier identifier)
      {
         mVariables.Remove(identifier.Name);
      }

      /// <summary>
      /// Removes every variable of this context. Imported packages stay on the search path.
      /// </summary>
      public virtual void Clear()
      {
         mVariables.Clear();
      }

      /// <summary>
      /// Puts a package context on the search path; a context already there is not added twice.
      /// </summary>
      public virtual void AddToContextSearchPath(Context context)
      {
         lock (mSearchPath.SyncRoot)
         {
            if (!mSearchPath.Contains(context))
               mSearchPath.Add(context);
         }
      }

      /// <summary>
      /// Loads the library package of the given class under the given name and imports it: the
      /// context the package exports joins the search path.
      /// </summary>
      public virtual void Import(String name, String className)
      {
         CLPackage package = mKernel.LoadPackage(name, className);
         AddToContextSearchPath(package.Import(this));
      }

      /// <summary>
      /// The context of an imported package, found by its (quoted) name on the search path of
      /// this context or of an ancestor; null when the package is not imported.
      /// </summary>
      public virtual Context LookupPackageContext(String packageName)
      {
         for (Context c = this; c != null; c = c.Parent)
         {
            Context[] path = (Context[]) c.mSearchPath.ToArray(typeof(Context));
            for (int i = 0; i < path.Length; i++)
            {
               if (packageName.Equals(path[i].Name))
                  return path[i];
            }
         }

         return null;
      }

      /// <summary>
      /// The context that exports the names of a scope: this context or an ancestor of that
      /// name, or else the imported package context of that name; null when there is none.
      /// </summary>
      public virtual Context LookupExportContext(String scope)
      {
         for (Context c = this; c != null; c = c.Parent)
         {
            if (scope.Equals(c.Name))
               return c;
         }

         return LookupPackageContext(scope);
      }

      /// <summary>
      /// Passes each variable change of an imported package's context on to the observers of
      /// the given context, except changes of the variables named in hideList (which may be
      /// null).
      /// </summary>
      public virtual void SubscribeToPackageContext(String packageName, Context context, ArrayList hideList)
      {
         Context packageContext = LookupPackageContext(packageName);
         if (packageContext == null)
            throw new KernelException("Package not imported: " + packageName);

         packageContext.AddObserver(new PackageSubscription(context, hideList));
      }

      /// <summary>
      /// Reports the position of the statement about to run to the coach client and the
      /// observers of this context and of each ancestor. A statement without a position reports
      /// nothing.
      /// </summary>
      public virtual void SetCurrentProgramPosition(ProgramPosition position)
      {
         if (position == null)
            return;

         for (Context c = this; c != null; c = c.Parent)
         {
            if (c.CoachClient != null)
               c.CoachClient.UpdateProgramPosition(position);
            c.SetChanged();
            c.NotifyObservers(position);
         }
      }

      /// <summary>
      /// This context or the nearest ancestor that holds a variable of that name; null if none.
      /// </summary>
      private Context Owner(String name)
      {
         for (Context c = this; c != null; c = c.Parent)
         {
            if (c.Variables.ContainsKey(name))
               return c;
         }

         return null;
      }

      /// <summary>
      /// Tells the observers that a variable of this context has changed.
      /// </summary>
      private void Changed(Variable var)
      {
         SetChanged();
         NotifyObservers(var);
      }

      #endregion



      /// <summary>
      /// Observer of a package context that passes its variable changes on to another context.
      /// </summary>
      private class PackageSubscription : SupportClass.IObserver
      {
         private Context mSubscriber;
         private ArrayList mHideList;

         public PackageSubscription(Context subscriber, ArrayList hideList)
         {
            mSubscriber = subscriber;
            mHideList = hideList;
         }

         public virtual void Update(SupportClass.Observable observable, Object data)
         {
            Variable var = data as Variable;
            if (var != null && (mHideList == null || !mHideList.Contains(var.Name)))
               mSubscriber.Changed(var);
         }
      }
   }
}
