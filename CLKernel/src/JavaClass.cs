using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// A Java class of a generated file: members, functions and, when added, the run, stop,
   /// suspend and resume functions and a static main.
   /// </summary>
   public class JavaClass : EPLClass
   {
      private String mName;

      /// <summary>
      /// The class it extends and the interfaces it implements; null for none.
      /// </summary>
      private String mSuperClass;
      private String mInterfaces;

      /// <summary>
      /// Only one class of a Java file, the one named like the file, is public.
      /// </summary>
      private bool mIsPublic;

      /// <summary>
      /// Member names in the order they were first added, and their declarations by name. A
      /// member added again under the same name replaces its declaration.
      /// </summary>
      private ArrayList mMemberNames = new ArrayList();
      private Hashtable mMembers = new Hashtable();

      /// <summary>
      /// Functions in the order they were added.
      /// </summary>
      private ArrayList mFunctions = new ArrayList();

      /// <summary>
      /// Number of constant arrays, which numbers their members.
      /// </summary>
      private int mNumberConstArrays;

      private JavaFunction mRunFunction;
      public virtual JavaFunction RunFunction
      {
         get
         {
            return mRunFunction;
         }
      }

      private JavaFunction mStopFunction;
      public virtual JavaFunction StopFunction
      {
         get
         {
            return mStopFunction;
         }
      }

      private JavaFunction mSuspendFunction;
      public virtual JavaFunction SuspendFunction
      {
         get
         {
            return mSuspendFunction;
         }
      }

      private JavaFunction mResumeFunction;
      public virtual JavaFunction ResumeFunction
      {
         get
         {
            return mResumeFunction;
         }
      }

      /// <summary>
      /// A public class with no super class and no interfaces.
      /// </summary>
      public JavaClass(String name) : this(name, null, null, true)
      {
      }

      public JavaClass(String name, String superClass, String interfaces, bool isPublic)
      {
         mName = name;
         mSuperClass = superClass;
         mInterfaces = interfaces;
         mIsPublic = isPublic;
      }

      /// <summary>
      /// Adds the member "type name;".
      /// </summary>
      public virtual void addMember(String name, String type)
      {
         SetMember(name, type + " " + name);
      }

      /// <summary>
      /// Adds the member "type name = init;".
      /// </summary>
      public virtual void addMember(String name, String type, String init)
      {
         SetMember(name, type + " " + name + " = " + init);
      }

      private void SetMember(String name, String declaration)
      {
         if (!mMembers.ContainsKey(name))
         {
            mMemberNames.Add(name);
         }
         mMembers[name] = declaration;
      }

      /// <summary>
      /// Adds a constant array member, e.g. "int[] _constArray_1 = {1,2,3};", and returns its
      /// name.
      /// </summary>
      /// <param name="type"> The array type, like "int[]". </param>
      /// <param name="init"> The initializer, like "{1,2,3}". </param>
      public virtual String addConstArray(String type, String init)
      {
         mNumberConstArrays++;
         String name = "_constArray_" + mNumberConstArrays;
         addMember(name, type, init);
         return name;
      }

      public virtual void addFunction(JavaFunction function)
      {
         mFunctions.Add(function);
      }

      /// <summary>
      /// Adds "void run()" with an empty body; RunFunction then gives it.
      /// </summary>
      public virtual void addRunFunction()
      {
         mRunFunction = new JavaFunction("run", "void", "", new EPLCode());
         addFunction(mRunFunction);
      }

      public virtual void addStopFunction()
      {
         mStopFunction = new JavaFunction("stop", "void", "", new EPLCode());
         addFunction(mStopFunction);
      }

      public virtual void addSuspendFunction()
      {
         mSuspendFunction = new JavaFunction("suspend", "void", "", new EPLCode());
         addFunction(mSuspendFunction);
      }

      public virtual void addResumeFunction()
      {
         mResumeFunction = new JavaFunction("resume", "void", "", new EPLCode());
         addFunction(mResumeFunction);
      }

      /// <summary>
      /// Adds the static main, which creates an object of the class and runs it.
      /// </summary>
      public virtual void addMain()
      {
         addFunction(new JavaFunction("main", "static void", "String[] args",
            new EPLCode("new " + mName + "().run();")));
      }

      /// <summary>
      /// The class in Java: header, members, a blank line, then the functions.
      /// </summary>
      public override String ToString()
      {
         String str = mIsPublic ? "public class " : "class ";
         str += mName;
         if (mSuperClass != null)
         {
            str += " extends " + mSuperClass;
         }
         if (mInterfaces != null)
         {
            str += " implements " + mInterfaces;
         }
         str += " {\n";
         foreach (String name in mMemberNames)
         {
            str += "\tpublic " + mMembers[name] + ";\n";
         }
         str += "\n";
         foreach (JavaFunction function in mFunctions)
         {
            str += function.ToString();
         }
         str += "}\n";
         return str;
      }
   }
}
