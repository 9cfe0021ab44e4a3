using System;
using System.Collections;
using System.Runtime.InteropServices;

namespace coach.CLKernel
{
    /// <summary>
    /// Separate COM identity from CoachKernelConnection: this contract adds language selection and
    /// code generation but lacks TypeCheck, variable access and the program-position Subscribe.
    /// </summary>
    [ComVisible(true), Guid("6E150617-CDA1-4b36-94A7-2C75C27F085C")]
    public interface KernelConnection
    {
        /// <summary>
        /// Filter-Parameter przeslane ma CoachKernel w postaci:
        /// ArrayList
        /// filter
        /// cognitive-filter
        /// [0] = CoachPresentation.TEST_PROCESS (Int32)
        /// [1] = TEST_ID (string)
        /// [2] = SUBJECT_NR (string)
        /// [3] = all-others
        /// </summary>
        /// <param name="filter"></param>
        [ComVisible(true)]
        void Subscribe(ArrayList filter);
        [ComVisible(true)]
        void UnSubscribe();
        [ComVisible(true)]
        void Put(string statement);
        /// <summary>
        /// Exported to COM as Put_2, since COM methods cannot be overloaded.
        /// </summary>
        [ComVisible(true)]
        void Put(string statement, int queueID);
        [ComVisible(true)]
        string Get(string expression);
        [ComVisible(true)]
        void Abort();
        /// <summary>
        /// Sets language for upcoming code generation.
        /// </summary>
        [ComVisible(true)]
        void SetLanguage(string langCode);
        /// <summary>
        /// Generate java-code from COACH3 code
        /// </summary>
        /// <param name="javaPackageName">programs will belong to this package</param>
        /// <param name="path">java files will be written to this path</param>
        /// <returns>the complete java code  type String</returns>
        [ComVisible(true)]
        String GenerateJava(String javaPackageName, String path, String prog);
        /// <summary>
        /// Like GenerateJava but with no package name; prog holds the source to translate.
        /// </summary>
        [ComVisible(true)]
        String GenerateNXC(String path, String prog);
        [ComVisible(true)]
        String GenerateNQC(String path, String prog);
    }
}
