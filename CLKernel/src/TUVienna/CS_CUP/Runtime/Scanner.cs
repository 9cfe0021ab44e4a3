/*
 * Declares a contract returning one Symbol from each next_token call.
 */
namespace TUVienna.CS_CUP.Runtime
{
    public interface Scanner
    {
        Symbol next_token();
    }
}
