/*
 * Declares the empty CLNumArguments class, which has no members or behavior.
 */
namespace coach.CLKernel
{
   public class CLNumArguments
   {
   }
}
