using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// The definition of an object type: type(x:Integer; y:Integer) endtype, or with a supertype
   /// whose members it inherits, type extending Base(z:Float) endtype. Bound to a name
   /// (Point == type ... endtype), the name is the type of the objects Point{x=1,y=2}.
   /// </summary>
   [Serializable]
   public class CLTypeDefinition : CLDefinition
   {
      /// <summary>
      /// The name of the supertype; null when the definition extends nothing.
      /// </summary>
      private String mSuperType;

      /// <summary>
      /// The name of the supertype, Object when the definition extends nothing.
      /// </summary>
      public virtual String SuperType
      {
         get
         {
            return (mSuperType != null) ? mSuperType : "Object";
         }
      }

      /// <summary>
      /// The members this definition declares itself.
      /// </summary>
      private CLTypeAssignmentSeq mMembers;

      public CLTypeDefinition(CLTypeAssignmentSeq members)
      {
         mMembers = members;
      }

      public CLTypeDefinition(String superType, CLTypeAssignmentSeq members)
      {
         mSuperType = superType;
         mMembers = members;
      }

      /// <summary>
      /// All members as CLTypeAssignments: first those inherited from the supertype (when its
      /// name is bound to a type definition in the context), then the own ones.
      /// </summary>
      public virtual ArrayList GetMembers(Context context)
      {
         ArrayList members = ArrayList.Synchronized(new ArrayList(10));
         if (mSuperType != null)
         {
            Variable superVar = context.Search(new CLIdentifier(mSuperType));
            if (superVar != null && superVar.getExpression() is CLTypeDefinition)
            {
               members.AddRange(((CLTypeDefinition) superVar.getExpression()).GetMembers(context));
            }
         }
         if (mMembers != null)
         {
            members.AddRange(mMembers.Assignments);
         }
         return members;
      }

      /// <summary>
      /// A definition evaluates to itself.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         context.Answer = this;
         return context;
      }

      /// <summary>
      /// A type definition is a type.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         return new CLType("Type");
      }

      public override String GetString(LangContext lang)
      {
         String res = lang.Get("TYPE");
         if (mSuperType != null)
         {
            res += " " + lang.Get("EXTENDING") + " " + mSuperType;
         }
         res += lang.Get("LPAREN");
         if (mMembers != null)
         {
            res += mMembers.GetString(lang);
         }
         return res + lang.Get("RPAREN") + " " + lang.Get("END_TYPE");
      }

      /// <summary>
      /// Generates the object type under the name the type context binds the definition to,
      /// with all members (inherited ones included) and a constructor taking them in member
      /// order, as CLObject calls it: in Java a class with the constructor new T(...), in NXC a
      /// struct with the function T_c(...), both placed before the globals that use them. The
      /// definition itself leaves no code where it stands (null).
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         String name = null;
         IDictionaryEnumerator vars = file.TypeContext.Variables.GetEnumerator();
         while (vars.MoveNext())
         {
            if (((Variable) vars.Value).getExpression() == this)
            {
               name = (String) vars.Key;
            }
         }
         if (name == null || !(set is JavaGenerateSet || set is NXCGenerateSet))
         {
            return null;
         }

         ArrayList members = GetMembers(file.TypeContext);
         String parameters = "";
         String fields = "";
         EPLCode assignments = new EPLCode();
         JavaClass javaClass = (set is JavaGenerateSet) ? new JavaClass(name, null, null, false) : null;
         for (int i = 0; i < members.Count; i++)
         {
            CLTypeAssignment member = (CLTypeAssignment) members[i];
            String memberName = ((CLIdentifier) member.LeftHandSide).Name;
            String memberType = member.RightHandSide.GenerateEPL(set, file, cls, code).Code;
            parameters += ((i > 0) ? ", " : "") + memberType + " " + memberName;
            fields += memberType + " " + memberName + "; ";
            if (javaClass != null)
            {
               javaClass.addMember(memberName, memberType);
            }
            assignments.AddLine(((javaClass != null) ? "this." : "_r.") + memberName + " = " + memberName + ";");
         }

         if (javaClass != null)
         {
            javaClass.addFunction(new JavaFunction(name, "", parameters, assignments));
            ((JavaFile) file).addClass(javaClass);
         }
         else
         {
            NXCFile nxcFile = (NXCFile) file;
            nxcFile.addImport(new EPLLine("struct " + name + " { " + fields + "};"));
            nxcFile.addImport(new EPLLine(name + " " + name + "_c(" + parameters + ") { " + name + " _r; "
               + assignments.Code.Replace("\n", " ") + " return _r; }"));
         }
         return null;
      }

      /// <summary>
      /// Definitions are equal when they read the same.
      /// </summary>
      public override bool equals(CLExpression exp)
      {
         return (exp is CLTypeDefinition) && exp.ToString().Equals(ToString());
      }
   }
}
