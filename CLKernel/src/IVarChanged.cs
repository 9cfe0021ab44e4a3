/*
 * Declares a dispatch-only COM callback that receives a context name and a variable name under
 * dispatch id 1.
 */
using System.Runtime.InteropServices;

namespace coach.CLKernel
{
    // Interface
    [ComVisible(true), GuidAttribute("8A2787BD-BD88-4072-ABD1-4FCADFF3CB9F"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
    public interface IVarChanged
    {
        [ComVisible(true)]
        [DispId(1)]
        void OnVarChanged(string contextName, string varName);
    }
}
