using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Counting loop with a condition: the loop identifier counts from the start value up to the
   /// end value while the condition holds. The condition is tested after each count is assigned,
   /// so it can test the count; the first false one ends the loop.
   ///
   /// &lt;forIWhileLoop&gt; ::= for &lt;identifier&gt; := &lt;expression&gt; , &lt;expression&gt; while &lt;expression&gt; do &lt;statement&gt; enddo
   /// </summary>
   [Serializable]
   public class CLForIWhileLoop : CLForILoop
   {
      public CLForIWhileLoop(String loopIdent, CLExpression start, CLExpression end, CLExpression condition, CLStatement body)
         : base(loopIdent, start, end, body)
      {
         mCondition = condition;
      }
   }
}
