using System;
using System.Collections;
using System.IO;

namespace coach.CLKernel.examples
{
   /// <summary>
   /// A console host that drives the kernel as its COM host does: it subscribes a CoachClient and
   /// a KernelClient to one kernel, prints the events they raise, sends each line of standard
   /// input with Put (a line that starts with '?' with Get, printing the answer), or runs one
   /// job on a program file:
   ///   ExampleHost.exe [-typecheck | -variables | -run] FILE
   ///   ExampleHost.exe [-java | -nxc | -nqc] FOLDER FILE
   /// </summary>
   public class Program
   {
      /// <summary>
      /// A queue ID that names no queue: Put runs the statement at once on this thread, so a later
      /// '?' line sees its effect.
      /// </summary>
      private const int NO_QUEUE = -1;

      public static int Main(String[] args)
      {
         Kernel kernel = new Kernel();
         CoachClient coach = new CoachClient(kernel);
         KernelClient client = new KernelClient(kernel);

         client.OnVarChanged += (context, name) =>
            Console.WriteLine("event: " + name + " changed in " + context);
         coach.OnSetLeftPos += pos => Console.WriteLine("event: left position " + pos);
         coach.OnSetRightPos += pos => Console.WriteLine("event: right position " + pos);
         coach.OnRun += () => Console.WriteLine("event: run");
         coach.OnStop += () => Console.WriteLine("event: stop");
         coach.OnRuntimeException += msg => Console.WriteLine("event: runtime exception " + msg);
         coach.OnDataRowChanged += row =>
            Console.WriteLine("event: data row " + String.Join(" ", Array.ConvertAll(row, v => v.ToString())));
         coach.OnDispatchCallSet1 += bit => Console.WriteLine("event: set " + bit);
         coach.OnDispatchCallSet2 += (bit1, bit2) => Console.WriteLine("event: set " + bit1 + " " + bit2);
         coach.OnDispatchCallReset1 += bit => Console.WriteLine("event: reset " + bit);
         coach.OnDispatchCallReset2 += (bit1, bit2) => Console.WriteLine("event: reset " + bit1 + " " + bit2);
         coach.OnDispatchCallLevel += (int ch, out double val) =>
         {
            val = 0.0;
            Console.WriteLine("event: level " + ch);
         };

         coach.Subscribe(null, true);
         client.Subscribe(null);

         try
         {
            if (args.Length > 0)
               return RunJob(coach, args);

            String line;
            while ((line = Console.In.ReadLine()) != null)
            {
               if (line.Trim().Length == 0)
                  continue;
               try
               {
                  if (line.StartsWith("?"))
                     Console.WriteLine(coach.Get(line.Substring(1)));
                  else
                     coach.Put(line, NO_QUEUE);
               }
               catch (Exception e)
               {
                  Console.WriteLine("error: " + e.Message);
               }
            }
            return 0;
         }
         finally
         {
            kernel.StopExecutionQueues();
         }
      }

      /// <summary>
      /// Runs one job on a program file and prints its result.
      /// </summary>
      private static int RunJob(CoachClient coach, String[] args)
      {
         String option = args[0];
         String program = File.ReadAllText(args[args.Length - 1]);
         try
         {
            switch (option)
            {
               case "-typecheck":
                  coach.TypeCheck(program);
                  Console.WriteLine("type check passed");
                  break;
               case "-variables":
                  foreach (String name in coach.GetVariables(program))
                     Console.WriteLine(name);
                  break;
               case "-run":
                  coach.CompileAndRun(program);
                  Console.WriteLine("program ran");
                  break;
               case "-java":
                  return Written(args[1], coach.GenerateJava("coach", args[1], program));
               case "-nxc":
                  return Written(args[1], coach.GenerateNXC(args[1], program));
               case "-nqc":
                  return Written(args[1], coach.GenerateNQC(args[1], program));
               default:
                  Console.WriteLine("unknown option: " + option);
                  return 2;
            }
         }
         catch (Exception e)
         {
            Console.WriteLine("error: " + e.Message);
            for (Exception inner = e.InnerException; inner != null; inner = inner.InnerException)
               Console.WriteLine("reason: " + inner.Message);
            return 1;
         }
         return 0;
      }

      /// <summary>
      /// Prints where a generator wrote its file, or the message it answered instead.
      /// </summary>
      private static int Written(String folder, String message)
      {
         Console.WriteLine(message.Length == 0 ? "written to " + folder : "error: " + message);
         return message.Length == 0 ? 0 : 1;
      }
   }
}
