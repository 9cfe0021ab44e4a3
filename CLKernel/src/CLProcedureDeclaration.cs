/*
 * Wraps a procedure body as an operator declaration: each constructor builds a CLProcedure from
 * the parameters, optional locals and body, and passes it with the name to the
 * CLOperatorDeclaration base; printing and code generation call base overloads.
 */
using System;

namespace coach.CLKernel
{
   /// <summary>
   /// procedure name(arguments) local(locals) body endprocedure: binds a CLProcedure to its
   /// name.
   /// </summary>
   [Serializable]
   public class CLProcedureDeclaration : CLOperatorDeclaration
   {
      public CLProcedureDeclaration(String name, CLArguments parameters, CLStatement body)
         : base(name, new CLProcedure(parameters, body))
      {
      }

      public CLProcedureDeclaration(String name, CLArguments parameters, CLTypeAssignmentSeq locals, CLStatement body)
         : base(name, new CLProcedure(parameters, locals, body))
      {
      }

      public override String GetString(LangContext lang)
      {
         // The language keys for the opening and closing keywords go to the shared base printer.
         return GetString(lang, "PROCEDURE", "ENDPROCEDURE");
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         return GenerateEPL(set, file, cls, code, false);
      }
   }
}
