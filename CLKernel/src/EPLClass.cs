namespace coach.CLKernel
{
   /// <summary>
   /// Base of the classes a generated file holds; the generators pass the class that receives
   /// members and functions to the elements.
   /// </summary>
   public abstract class EPLClass
   {
   }
}
