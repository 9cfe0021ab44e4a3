using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// The type emitted for a program: the program's global variables are its static fields and
   /// its run function is the method the program's code goes into.
   /// </summary>
   public class MSILClass : EPLClass
   {
      /// <summary>
      /// Type context holding the program's global variables.
      /// </summary>
      private Context mTypeContext;

      /// <summary>
      /// The static fields by variable name; filled by DeclareFields.
      /// </summary>
      private Hashtable mFields = new Hashtable();

      /// <summary>
      /// The function holding the program's code; null until addMain.
      /// </summary>
      private MSILFunction mRunFunction;
      public virtual MSILFunction RunFunction
      {
         get
         {
            return mRunFunction;
         }
      }

      /// <summary>
      /// The type being built; DeclareFields defines the fields on it.
      /// </summary>
      private TypeBuilder mBuilder;
      public virtual TypeBuilder Builder
      {
         set
         {
            mBuilder = value;
         }

         get
         {
            return mBuilder;
         }
      }

      public MSILClass(Context typeContext)
      {
         mTypeContext = typeContext;
      }

      /// <summary>
      /// Creates the run function, with code bound to the class's type context.
      /// </summary>
      public virtual void addMain()
      {
         mRunFunction = new MSILFunction(mTypeContext);
      }

      /// <summary>
      /// Defines a public static field on Builder for every variable of the type context, one
      /// without a type as GetClrType holds it, leaving out functions and procedures (signatures).
      /// </summary>
      public virtual void DeclareFields()
      {
         IDictionaryEnumerator vars = mTypeContext.Variables.GetEnumerator();
         while (vars.MoveNext())
         {
            String name = (String) vars.Key;
            CLType type = ((Variable) vars.Value).Type;
            if (!(type is CLSignatureSeq))
            {
               mFields[name] = mBuilder.DefineField(name, GetClrType(type),
                  FieldAttributes.Public | FieldAttributes.Static);
            }
         }
      }

      /// <summary>
      /// Returns the static field of a global variable, or null when there is none.
      /// </summary>
      public virtual FieldBuilder GetFieldBuilder(String name)
      {
         return (FieldBuilder) mFields[name];
      }

      /// <summary>
      /// The .NET type a CL variable is held in: Boolean as bool, and numbers (and anything else,
      /// an unknown type too) as double, the form the generated code computes numbers in.
      /// Strings and aggregates, which the generated code has no form for, are refused.
      /// </summary>
      internal static Type GetClrType(CLType type)
      {
         String name = (type == null) ? null : type.Name;
         if ("Boolean".Equals(name))
         {
            return typeof(bool);
         }
         if ("String".Equals(name) || (type != null && type.Indices != null && type.Indices.Indices.Count > 0))
         {
            throw new EPLGenerateException("Exception during generating EPL: " + type.ToString() + " not supported!");
         }
         return typeof(double);
      }
   }
}
