/*
 * Exercises the kernel through clients: Put only queues a statement, so its effects are polled
 * with Session.WaitFor or awaited on an event, whereas results of Session's Run and Get are read
 * at once. Change notices reach only subscribed clients, filtered by name and never for the
 * answer. Also covers aborting a running loop, an extra execution queue, kernel events with
 * handlers added and removed, ParseLine's Out numbering, error positions, program files and a
 * proxy observer.
 */
using System;
using System.Collections;
using System.IO;
using System.Threading;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// Statements and expressions through the client, subscriptions, abort,
   /// parsing sessions and kernel events.
   /// </summary>
   public class KernelSessionTests
   {
      [Fact]
      public void QueuedPutIsReadByLaterGet()
      {
         using (Session s = new Session())
         {
            s.Client.Put("x := 2+3");
            // Put returns before the statement runs, so x*2 is polled until it reads 10.
            Assert.True(Session.WaitFor(() => s.Get("x*2") == "10"));
         }
      }

      [Fact]
      public void BurstOfPutsBehindRunningStatementAllRun()
      {
         using (Session s = new Session())
         {
            // the values are read once the last statement has run, not while the queue runs
            KernelClient client = new KernelClient(s.Kernel);
            ManualResetEvent last = new ManualResetEvent(false);
            client.OnVarChanged += (context, name) => last.Set();
            client.Subscribe(new ArrayList(new String[] { "t19" }));
            // The long loop keeps the queue busy, so the twenty puts pile up behind it.
            client.Put("slow := 0; redo 100000 slow := slow + 1 endredo");
            for (int i = 0; i < 20; i++)
               client.Put("t" + i + " := " + i);
            Assert.True(last.WaitOne(10000));
            Assert.Equal("0", client.GetVariableValue("t0"));
            Assert.Equal("100000", client.GetVariableValue("slow"));
         }
      }

      [Fact]
      public void VariablesAreReadByName()
      {
         using (Session s = new Session())
         {
            s.Run("v := 7/2");
            s.Run("l := {4, 5, 6}");
            Assert.Equal("7/2", s.Client.GetVariableValue("v"));
            Assert.Equal(3.5, s.Client.GetVariableFloatValue("v"));
            Assert.Equal("5", s.Client.GetListVariableValueAt("l", 2));
            Assert.Throws<KernelException>(() => s.Client.GetListVariableValueAt("unknown", 1));
         }
      }

      [Fact]
      public void SubscribedClientIsToldOfFilteredChangesButNeverOfAnswer()
      {
         using (Session s = new Session())
         {
            KernelClient watcher = new KernelClient(s.Kernel);
            ArrayList told = new ArrayList();
            watcher.OnVarChanged += (context, name) => told.Add(name);
            // Although _answer is in the filter, the answer of Get is never reported, and b is
            // filtered out.
            watcher.Subscribe(new ArrayList(new String[] { "a", "_answer" }));

            s.Run("a := 1");
            s.Run("b := 2");
            s.Get("a+b");
            Assert.Equal(new ArrayList(new String[] { "a" }), told);

            watcher.UnSubscribe();
            s.Run("a := 3");
            // After UnSubscribe the list keeps its single entry.
            Assert.Single(told);
         }
      }

      /// <summary>
      /// Keeps the last Hashtable passed to Update and ignores arguments of any other kind.
      /// </summary>
      private class Recorder : SupportClass.IObserver
      {
         public Hashtable Last;

         public void Update(SupportClass.Observable o, Object arg)
         {
            if (arg is Hashtable)
               Last = (Hashtable) arg;
         }
      }

      [Fact]
      public void ProxyObserverGetsNameAndValue()
      {
         KernelProxy proxy = new KernelProxy();
         try
         {
            Recorder recorder = new Recorder();
            proxy.AddObserver(recorder);
            proxy.Subscribe(null);
            proxy.Put("w := 3*4", -1);
            // The observer receives a table from variable name to value text.
            Assert.Equal("12", recorder.Last["w"]);
         }
         finally
         {
            // The kernel's queues are stopped in finally, so they end even when an assertion
            // fails.
            proxy.Kernel.StopExecutionQueues();
         }
      }

      [Fact]
      public void AbortStopsEndlessLoopAndKernelTakesNextPut()
      {
         using (Session s = new Session())
         {
            s.Client.Put("n := 0; while true do n := n + 1 enddo");
            // The loop must have started counting before it is aborted.
            Assert.True(Session.WaitFor(() => s.Client.GetVariableFloatValue("n") > 0));
            s.Client.Abort();
            System.Threading.Thread.Sleep(200);
            double stopped = s.Client.GetVariableFloatValue("n");
            System.Threading.Thread.Sleep(200);
            // Two reads 200 ms apart give the same count, so the loop no longer runs.
            Assert.Equal(stopped, s.Client.GetVariableFloatValue("n"));

            s.Client.Put("after := 1");
            // The kernel still takes a new Put after the abort.
            Assert.True(Session.WaitFor(() => s.Client.GetVariableValue("after") == "1"));
         }
      }

      [Fact]
      public void ExtraQueueAndKernelEventRunHandler()
      {
         using (Session s = new Session())
         {
            // The new serial queue gets number 2, which Put then names to run q := 5 on it.
            Assert.Equal(2, s.Kernel.addExecutionQueue(ExecutionQueue.SERIAL));
            s.Client.Put("q := 5", 2);
            Assert.True(Session.WaitFor(() => s.Client.GetVariableValue("q") == "5"));

            // The event is made in the root context through the API; handlers are then attached in
            // the language with +=.
            s.Kernel.RootContext.Assign("ev", new CLEventDefinition());
            s.Run("count := 0");
            s.Run("procedure handler() count := count + 1 endprocedure");
            s.Run("ev += handler");
            s.Kernel.NotifyEvent("ev", new CLExpressionSeq());
            Assert.True(Session.WaitFor(() => s.Get("count") == "1"));

            s.Run("ev -= handler");
            s.Kernel.NotifyEvent("ev", new CLExpressionSeq());
            // With the handler removed, the count still reads 1 after a pause.
            System.Threading.Thread.Sleep(200);
            Assert.Equal("1", s.Get("count"));
         }
      }

      [Fact]
      public void ParseLineStoresExpressionsInOutAndAnswers()
      {
         using (Session s = new Session())
         {
            s.Run("x := 4");
            CLProgram line = s.Kernel.ParseLine("x+1");
            // A bare expression becomes an assignment to Out[1]; running it sets both Out[1] and
            // %% to 5, while a statement parses as Parse gives it.
            Assert.Equal("Out[1]:=x + 1", line.ToString());
            s.Kernel.Execute(line);
            Assert.Equal("5", s.Get("Out[1]"));
            Assert.Equal("5", s.Get("%%"));

            CLProgram statement = s.Kernel.ParseLine("y := 2");
            Assert.Equal(s.Kernel.Parse("y := 2").ToString(), statement.ToString());
         }
      }

      [Fact]
      public void SyntaxErrorGivesPositionOfItsToken()
      {
         using (Session s = new Session())
         {
            ParseException e = Assert.Throws<ParseException>(() => s.Kernel.Parse("x := 1 + * 2"));
            // The position is zero-based: in "x := 1 + * 2" the '*' is at index 9.
            Assert.Equal(9, e.ErrorPosition);
         }
      }

      [Fact]
      public void ProgramFileRuns()
      {
         using (Session s = new Session())
         {
            String path = Path.GetTempFileName();
            File.WriteAllText(path, "total := 0\nfor k := 1, 4 do\n  total := total + k\nenddo\n");
            s.Kernel.ExecuteProgramFile(path);
            File.Delete(path);
            // The file's loop adds 1 + 2 + 3 + 4 = 10.
            Assert.Equal("10", s.Get("total"));
         }
      }

      [Fact]
      public void ParseExpressionGivesRightHandSide()
      {
         using (Session s = new Session())
         {
            // The result is printed with spaces around the operator; an incomplete expression
            // throws KernelException.
            Assert.Equal("a + 2", s.Kernel.ParseExpression("a+2").ToString());
            Assert.Throws<KernelException>(() => s.Kernel.ParseExpression("a +"));
         }
      }
   }
}
