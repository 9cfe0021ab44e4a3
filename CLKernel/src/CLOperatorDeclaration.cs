using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// A statement that declares a named operator: it binds the operator, with its arguments,
   /// locals and body, to its name in the context. The base of the procedure and function
   /// declarations.
   /// </summary>
   [Serializable]
   public abstract class CLOperatorDeclaration : CLStatement
   {
      private String mName;
      private CLOperator mOperator;

      protected CLOperatorDeclaration(String name, CLOperator op)
      {
         mName = name;
         mOperator = op;
      }

      /// <summary>
      /// Assigns the operator to its name (a variable of that name in the context or an
      /// ancestor, or else a new one here); the answer is the operator.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         context.Assign(mName, mOperator);
         context.Answer = mOperator;
         return context;
      }

      /// <summary>
      /// Binds the operator to its name in the checking context too, and gives the name the
      /// operator's signature unless it was declared with a type. Gives the signature.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         CLType type = mOperator.TypeEvaluate(context);
         CLIdentifier ident = new CLIdentifier(mName);
         Variable var = context.Lookup(ident);
         if (var == null)
         {
            var = new Variable(mName, context);
            context.Assign(ident, var);
         }
         var.setExpression(mOperator);
         if (var.Type == null || var.HasAutomaticType())
         {
            var.Type = type;
            var.setHasAutomaticType(true);
         }
         return type;
      }

      /// <summary>
      /// keyword name(arguments) local(locals), then the indented body and the end keyword.
      /// </summary>
      protected String GetString(LangContext lang, String keyword, String endKeyword)
      {
         String res = lang.Get(keyword) + " " + mName + lang.Get("LPAREN");
         if (mOperator.Arguments != null)
         {
            res += mOperator.Arguments.GetString(lang);
         }
         res += lang.Get("RPAREN");
         if (mOperator.Locals != null)
         {
            res += " " + lang.Get("LOCAL") + lang.Get("LPAREN") + mOperator.Locals.GetString(lang) + lang.Get("RPAREN");
         }
         res += "\n";
         if (mOperator.Body != null)
         {
            res += LangContext.Indent(mOperator.Body.GetString(lang)) + "\n";
         }
         return res + lang.Get(endKeyword);
      }

      /// <summary>
      /// The operator becomes a function of the program: in Java a method of the class, in NXC
      /// a function among the global declarations, in MSIL a static method of the type, which
      /// a call of the name calls. Its locals are declared (in Java as members of the class),
      /// then comes its body. A function returns the value of its result type ("void" for a
      /// procedure, and for a function on the RCX, which sets a reference argument instead); the
      /// declaration itself leaves no code where it stands.
      /// </summary>
      protected EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code, bool returnsValue)
      {
         if (set is MSILGenerateSet)
         {
            GenerateMSIL(set, file, cls, returnsValue);
            return new EPLCode();
         }
         String args = (mOperator.Arguments != null) ? mOperator.Arguments.GenerateEPL(set, file, cls, code).Code : "";
         String returnType = returnsValue ? ResultType(set, file, cls, code) : "void";
         if (returnsValue && set is NXCGenerateSet && ((NXCGenerateSet) set).IsRCX)
         {
            // The RCX returns no values: the function fills the reference argument _name that a
            // condition passes it (see CLConditional), which its returns set.
            args += ((args.Length > 0) ? "," : "") + "int &_" + mName;
            returnType = "void";
            ((NXCFile) file).ResultArgument = "_" + mName;
         }
         EPLCode body = new EPLCode();
         if (mOperator.Locals != null)
         {
            body.AddCode(mOperator.Locals.GenerateEPL(set, file, cls, body));
         }
         // A name the body assigns that is no argument and no local (those two are not global in
         // the operator's context) is kept local to a call as well, so it is declared like the
         // locals, with the type the context gives it (none when it is unknown, as for the globals).
         foreach (Variable var in mOperator.GetTypeContext(file.TypeContext, mName, false).Variables.Values)
         {
            if (var.IsGlobal() && var.Type != null)
            {
               body.AddCode(new CLTypeAssignmentSeq(new CLTypeAssignment(var.Name, var.Type), null).GenerateEPL(set, file, cls, body));
            }
         }
         if (mOperator.Body != null)
         {
            body.AddCode(mOperator.Body.GenerateEPL(set, file, cls, body));
         }
         if (set is JavaGenerateSet)
         {
            ((JavaClass) cls).addFunction(new JavaFunction(mName, returnType, args, body));
         }
         else if (set is NXCGenerateSet)
         {
            ((NXCFile) file).ResultArgument = null;
            body.IncGlobalIndent();
            ((NXCFile) file).addDeclaration(mName, returnType, "(" + args + ") {\n" + body.ToString() + "}");
         }
         return new EPLCode();
      }

      /// <summary>
      /// The target type of the result of the signature the type context gives the name: Object
      /// in Java and int in NXC when it is unknown.
      /// </summary>
      private String ResultType(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         CLType type = file.TypeContext.LookupType(new CLIdentifier(mName));
         if (type is CLSignatureSeq && ((CLSignatureSeq) type).Signatures.Count > 0)
         {
            ArrayList signatures = ((CLSignatureSeq) type).Signatures;
            CLType range = ((CLSignature) signatures[signatures.Count - 1]).RangeType;
            if (range != null && !range.IsTopType())
            {
               return range.GenerateEPL(set, file, cls, code).Code;
            }
         }
         return (set is JavaGenerateSet) ? "Object" : "int";
      }

      /// <summary>
      /// Defines the static method: parameter 0 is the client, as in Execute, the others are
      /// stored into the locals of the argument names, and the body is emitted into it with the
      /// operator's own type context, which holds the arguments and locals and the names the
      /// body makes, all locals of the method as they are of a call. A function returns an
      /// object (its return statements box the value), 0 when its body ends without one.
      /// </summary>
      private void GenerateMSIL(EPLGenerateSet set, EPLFile file, EPLClass cls, bool returnsValue)
      {
         ArrayList args = (mOperator.Arguments != null) ? mOperator.Arguments.List : new ArrayList();
         Type[] parameterTypes = new Type[args.Count + 1];
         parameterTypes[0] = typeof(CoachClient);
         for (int i = 0; i < args.Count; i++)
         {
            parameterTypes[i + 1] = MSILClass.GetClrType((CLType) ((CLArgument) args[i]).TypedName.RightHandSide);
         }
         Context typeContext = mOperator.GetTypeContext(file.TypeContext, mName, false);
         foreach (Variable var in typeContext.Variables.Values)
         {
            var.Global = false;
         }
         MSILFunction function = new MSILFunction(typeContext);
         function.Builder = ((MSILClass) cls).Builder.DefineMethod(mName, MethodAttributes.Public
            | MethodAttributes.Static | MethodAttributes.HideBySig,
            returnsValue ? typeof(object) : typeof(void), parameterTypes);
         MSILCode body = (MSILCode) function.Body;
         body.il = function.Builder.GetILGenerator();
         for (int i = 0; i < args.Count; i++)
         {
            body.il.Emit(OpCodes.Ldarg, (short) (i + 1));
            body.il.Emit(OpCodes.Stloc, body.GetLocalBuilder(((CLIdentifier) ((CLArgument) args[i]).TypedName.LeftHandSide).Name));
         }
         if (mOperator.Body != null)
         {
            mOperator.Body.GenerateEPL(set, file, cls, body);
         }
         if (returnsValue)
         {
            body.il.Emit(OpCodes.Ldc_R8, 0.0);
            body.il.Emit(OpCodes.Box, typeof(double));
         }
         body.il.Emit(OpCodes.Ret);
      }
   }
}
