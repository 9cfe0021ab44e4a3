/*
 * Binds a function to its name: the constructors wrap the arguments, optional locals and body in a
 * CLFunction, and the base declaration prints it between FUNCTION and ENDFUNCTION.
 */
using System;

namespace coach.CLKernel
{
   /// <summary>
   /// function name(arguments) local(locals) body endfunction: binds a CLFunction to its name.
   /// </summary>
   [Serializable]
   public class CLFunctionDeclaration : CLOperatorDeclaration
   {
      public CLFunctionDeclaration(String name, CLArguments parameters, CLStatement body)
         : base(name, new CLFunction(parameters, body))
      {
      }

      public CLFunctionDeclaration(String name, CLArguments parameters, CLTypeAssignmentSeq locals, CLStatement body)
         : base(name, new CLFunction(parameters, locals, body))
      {
      }

      public override String GetString(LangContext lang)
      {
         return GetString(lang, "FUNCTION", "ENDFUNCTION");
      }

      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         // True gives the generated function its result type instead of void; on the RCX it sets a
         // reference argument instead.
         return GenerateEPL(set, file, cls, code, true);
      }
   }
}
