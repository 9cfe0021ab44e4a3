/*
 * Declares a COM-visible contract whose members take filter lists, statement and expression
 * strings, a queue number and variable names, and return strings, doubles or variable lists.
 */
using System.Collections;
using System.Runtime.InteropServices;

namespace coach.CLKernel
{
    /// <summary>
    /// The fixed GUID gives this interface its COM identity, so COM clients find it by that value
    /// rather than by its name.
    /// </summary>
    [ComVisible(true), GuidAttribute("41D21A45-467F-47ea-BD23-FD8428BECEFD")] 
    public interface CoachKernelConnection
    {
        [ComVisible(true)]
        void Subscribe(ArrayList filter);
        [ComVisible(true)]
        void Subscribe(ArrayList filter, bool monitorProgramPosition);
        [ComVisible(true)]
        void UnSubscribe();
        [ComVisible(true)]
        void Put(string statement);
        [ComVisible(true)]
        void Put(string statement, int queueID);
        [ComVisible(true)]
        string Get(string expression);
        [ComVisible(true)]
        void Abort();
        [ComVisible(true)]
        void TypeCheck(string statement);
        [ComVisible(true)]
        ArrayList GetVariables(string progstr);
        [ComVisible(true)]
        string GetVariableValue(string varName);
        [ComVisible(true)]
        double GetVariableFloatValue(string varName);
        [ComVisible(true)]
        void CompileAndRun(string progstr);
    }
}
