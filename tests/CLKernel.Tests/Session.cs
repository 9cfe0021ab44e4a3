using System;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// A kernel with a client subscribed to its root context, as a host sets one up.
   /// </summary>
   public class Session : IDisposable
   {
      public readonly Kernel Kernel = new Kernel();
      public readonly CoachClient Client;

      public Session()
      {
         Client = new CoachClient(Kernel);
         Client.Subscribe(null);
      }

      /// <summary>
      /// Runs a statement at once on this thread (a queue ID that names no queue).
      /// </summary>
      public void Run(String statement)
      {
         Client.Put(statement, -1);
      }

      public String Get(String expression)
      {
         return Client.Get(expression);
      }

      /// <summary>
      /// Waits up to ten seconds for a condition that a queue's thread makes true.
      /// </summary>
      public static bool WaitFor(Func<bool> condition)
      {
         for (int i = 0; i < 200 && !condition(); i++)
            Thread.Sleep(50);
         return condition();
      }

      public void Dispose()
      {
         Kernel.StopExecutionQueues();
      }
   }
}
