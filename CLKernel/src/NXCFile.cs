using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// A generated NXC (NXT) or NQC (RCX) file: includes, global declarations, the background
   /// task the main task starts, and the main task.
   /// </summary>
   public class NXCFile : EPLFile
   {
      /// <summary>
      /// Name of the program or package, written in the file's first line.
      /// </summary>
      private String mName;

      /// <summary>
      /// Include lines in the order they were added.
      /// </summary>
      private ArrayList mImports = new ArrayList();

      /// <summary>
      /// Declaration names in the order they were first added, and the declarations by name. A
      /// name declared again replaces its declaration.
      /// </summary>
      private ArrayList mDeclarationNames = new ArrayList();
      private Hashtable mDeclarations = new Hashtable();

      /// <summary>
      /// Number of constant arrays, which numbers their names.
      /// </summary>
      private int mNumberConstArrays;

      /// <summary>
      /// The main task; null until addMain, and for a package.
      /// </summary>
      private EPLFunction mMainTask;
      public virtual EPLFunction MainTask
      {
         get
         {
            return mMainTask;
         }
      }

      /// <summary>
      /// The reference argument through which the RCX function being generated gives its result,
      /// which its returns set; null outside such a function.
      /// </summary>
      private String mResultArgument;
      public virtual String ResultArgument
      {
         get
         {
            return mResultArgument;
         }
         set
         {
            mResultArgument = value;
         }
      }

      public NXCFile(String name, Context typeContext) : base(typeContext)
      {
         mName = name;
      }

      /// <summary>
      /// Creates "task main()" with an empty body.
      /// </summary>
      public virtual void addMain()
      {
         mMainTask = new EPLFunction("main", "task", "", new EPLCode());
      }

      /// <summary>
      /// Adds an include line, like #include "motors.nxc".
      /// </summary>
      public virtual void addImport(EPLLine importLine)
      {
         mImports.Add(importLine);
      }

      /// <summary>
      /// Declares the global "type name;".
      /// </summary>
      public virtual void addDeclaration(String name, String type)
      {
         addDeclaration(name, type, "");
      }

      /// <summary>
      /// Declares the global "type name suffix;", e.g. "int a[];" with the suffix "[]".
      /// </summary>
      public virtual void addDeclaration(String name, String type, String suffix)
      {
         SetDeclaration(name, type + " " + name + suffix);
      }

      /// <summary>
      /// Declares the global "type name suffix = init;", e.g. "int _f = 0;".
      /// </summary>
      public virtual void addDeclaration(String name, String type, String suffix, String init)
      {
         SetDeclaration(name, type + " " + name + suffix + " = " + init);
      }

      private void SetDeclaration(String name, String declaration)
      {
         if (!mDeclarations.ContainsKey(name))
         {
            mDeclarationNames.Add(name);
         }
         mDeclarations[name] = declaration;
      }

      /// <summary>
      /// Declares a global array initialized with init, e.g. "int _constArray_1[] = {1,2};", and
      /// returns its name.
      /// </summary>
      public virtual String addConstArray(String type, String init)
      {
         mNumberConstArrays++;
         String name = "_constArray_" + mNumberConstArrays;
         addDeclaration(name, type, "[]", init);
         return name;
      }

      /// <summary>
      /// The file's text: name comment, includes, declarations (a function's ends with its
      /// closing brace, the others with ";"), then the tasks. The main task
      /// starts its background task in the target's syntax, "StartTask(monitor);" in NXC or
      /// "start bgtask;" in NQC, so the task it starts is defined before it.
      /// </summary>
      public override String ToString()
      {
         String str = "// " + mName + "\n";
         foreach (EPLLine line in mImports)
         {
            str += line.ToString();
         }
         foreach (String name in mDeclarationNames)
         {
            String declaration = (String) mDeclarations[name];
            str += declaration + (declaration.EndsWith("\n}") ? "\n" : ";\n");
         }
         str += "\n";
         if (mMainTask != null)
         {
            String body = mMainTask.Body.ToString();
            if (body.Contains("StartTask(monitor);"))
            {
               str += "task monitor() {\n}\n\n";
            }
            else if (body.Contains("start bgtask;"))
            {
               str += "task bgtask() {\n}\n\n";
            }
            str += mMainTask.ReturnType + " " + mMainTask.Name + "(" + mMainTask.Arguments + ") {\n";
            foreach (String line in body.Split('\n'))
            {
               if (line.Length > 0)
               {
                  str += "\t" + line + "\n";
               }
            }
            str += "}\n";
         }
         return str;
      }
   }
}
