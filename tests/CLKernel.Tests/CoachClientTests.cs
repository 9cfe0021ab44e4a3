/*
 * Checks services that work on source text through the client: TypeCheck throws
 * TypeCheckingException on a mismatch and returns quietly otherwise, GetVariables lists assigned
 * names, and the right-position event fires only once the client subscribes with monitoring on.
 */
using System;
using System.Collections;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// Type checking and the variables of a program through the CoachClient.
   /// </summary>
   public class CoachClientTests
   {
      [Fact]
      public void TypeCheckRefusesStringInIntegerAndPassesCorrectProgram()
      {
         using (Session s = new Session())
         {
            Assert.Throws<TypeCheckingException>(() => s.Client.TypeCheck("x : Integer; x := \"s\""));
            s.Client.TypeCheck("x : Integer; x := 3");
            // A declared type may name another variable's type through typeof.
            s.Client.TypeCheck("x := 1; y : [typeof x]; y := 2");
            // The undeclared s assigned in the loop body does not fail the check.
            s.Client.TypeCheck("e : Integer; for e in {1, 2} while e < 2 do s := e enddo");
         }
      }

      [Fact]
      public void VariablesOfProgramAndOfPartBeforeSyntaxError()
      {
         using (Session s = new Session())
         {
            ArrayList all = s.Client.GetVariables("a := 1\nb := a + 2\n");
            all.Sort();
            Assert.Equal(new ArrayList(new String[] { "a", "b" }), all);

            // A syntax error on the second line leaves only the names assigned before it; failing
            // at the first token throws instead.
            ArrayList part = s.Client.GetVariables("a := 1\nb := ) 2\n");
            Assert.Equal(new ArrayList(new String[] { "a" }), part);

            Assert.Throws<KernelException>(() => s.Client.GetVariables(")"));
         }
      }

      [Fact]
      public void ProgramPositionIsReportedWhenMonitored()
      {
         using (Session s = new Session())
         {
            int right = -1;
            s.Client.OnSetRightPos += pos => right = pos;
            s.Run("x := 1");
            // Without monitoring the handler is never called.
            Assert.Equal(-1, right);
            s.Client.Subscribe(null, true);
            s.Run("x := 12");
            // "x := 12" has 7 characters, and the reported right position is 7.
            Assert.Equal(7, right);
         }
      }
   }
}
