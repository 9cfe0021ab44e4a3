using System;
using System.Text;
using coach.CLKernel.lang;

namespace coach.CLKernel
{
    [System.Serializable]
    public class CLImport : CLStatement
    {
        public virtual CLExpression PackageNameExp
        {
            get
            {
                return mPackageNameExp;
            }

            set
            {
                mPackageNameExp = value;
            }

        }
        private CLExpression mPackageNameExp;

        public CLImport()
        {
        }

        public CLImport(CLExpression nameExp)
        {
            PackageNameExp = nameExp;
        }

        /// <summary>
        /// Executes the import statement, use CLPackage to load it.
        /// </summary>
        /// <param name="Context">the current context</param>
        /// <returns>the new context</returns>
        protected internal override Context Execute(Context context)
        {
            try
            {
                // A name that is not a string literal raises InvalidCastException, which is
                // reported as "Package name must be a string!".
                String pkgname = ((CLStringLiteral)mPackageNameExp.Evaluate(context)).String;
                CLPackage cp = context.Kernel.LookupPackage(pkgname);
                // For a short name, e.g. "math", the code tries coach.CLKernel.math.CLLibPackage.
                // A KernelException from that attempt is swallowed, so the user sees "is not
                // known".
                if (cp == null)
                {
                    //the reason for the lookup failure may be caused
                    //by the fact that the name is not qualified fully.
                    //We will try replace the name with one that may be correct
                    //and try it again
                    try {
                        cp = context.Kernel.LoadPackage("coach.CLKernel."+
                            CLStringLiteral.UnQuote(pkgname)+".CLLibPackage");
                    }
                    catch(KernelException) { }
                }
                if (cp != null)
                {
                    // The package context joins the search path, so its names resolve in later
                    // statements. The package itself becomes the answer.
                    Context c = cp.Import(context);
                    context.AddToContextSearchPath(c);
                    context.Answer = cp;
                }
                else
                {
                    throw new InterpreterException(pkgname + " is not known!");
                }
            }
            catch (System.InvalidCastException)
            {
                throw new InterpreterException("Package name must be a string!");
            }
            return context;
        }

        /// <summary>
        /// Evaluates the import statement, use CLPackage to load it.
        /// </summary>
        /// <param name="Context">the current context</param>
        /// <returns>the new context</returns>
        public override CLType TypeEvaluate(Context context)
        {
            try
            {
                // This mirrors Execute but uses TypeImport and sets no answer. Kernel errors
                // become TypeCheckingException, and the type returned is null.
                String pkgname = ((CLStringLiteral)mPackageNameExp.Evaluate(context)).String;
                CLPackage cp = context.Kernel.LookupPackage(pkgname);
                if (cp == null)
                {
                    //the reason for the lookup failure may be caused
                    //by the fact that the name is not qualified fully.
                    //We will try replace the name with one that may be correct
                    //and try it again
                    try {
                        cp = context.Kernel.LoadPackage("coach.CLKernel."+
                            CLStringLiteral.UnQuote(pkgname)+".CLLibPackage");
                    }
                    catch(KernelException) { }
                }
                if (cp != null)
                {
                    Context c = cp.TypeImport(context);
                    context.AddToContextSearchPath(c);
                }
                else
                {
                    throw new TypeCheckingException(pkgname + " is not known!");
                }
            }
            catch (System.InvalidCastException)
            {
                throw new TypeCheckingException("Package name must be a string!");
            }
            catch (KernelException e)
            {
                throw new TypeCheckingException("Package name could not be evaluated: " + e.Message);
            }
            return null;
        }

        /// <summary>
        /// Returns the textual represenation of the import command.
        /// </summary>
        /// <param name="lang">the langauge context</param>
        /// <returns>a string representing the import statement</returns>
        public override String GetString(LangContext lang)
        {
            return lang.Get("IMPORT") + " " + mPackageNameExp.GetString(lang);
        }

        /// <summary>
        /// Generates EPL for the given language.
        /// </summary>
        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            try
            {
                if (set is JavaGenerateSet)
                {
                    EPLCode methodCode = new EPLCode();
                    // The expression is cast, not evaluated, so only a literal name works here.
                    String pName = CLStringLiteral.UnQuote(((CLStringLiteral)this.mPackageNameExp).ToString());
                    //no need to setup lang, as this is already done in CLFile
                    if(pName.Equals("lang")) {
                        //do not do anything
                        return new EPLCode();
                    }
                    ((JavaClass)cls).addMember("_" + pName, pName, "new " + pName + "()");
                    ((JavaClass)cls).StopFunction.Body.AddLine("_" + pName + ".stop();");
                    // For Java, the package becomes member _name of the main class. The main
                    // class's stop() stops it, and the statement becomes a run() call.
                    methodCode.AddLine("_" + pName + ".run();");
                    return methodCode;
                }
                else if (set is NXCGenerateSet)
                {
                    // RCX and RCX2 targets include .nqc files, others .nxc, e.g. import "motors"
                    // adds #include "motors.nxc". The include is file-level, so the statement's
                    // own code is empty.
                    String includeFileExtension = ".nxc";
                    if(((NXCGenerateSet)set).IsRCX)
                        includeFileExtension = ".nqc";
                    ((NXCFile)file).addImport(new EPLLine("#include \""+
                        CLStringLiteral.UnQuote(((CLStringLiteral)this.mPackageNameExp).ToString()) + includeFileExtension + "\";\n"));
                    return new EPLCode();
                }
            }
            catch (System.InvalidCastException e)
            {
                throw new EPLGenerateException("Exception during generating EPL: Package name must be a string literal.");
            }
            // Generate sets other than Java and NXC get null.
            return null;
        }
    }
}
