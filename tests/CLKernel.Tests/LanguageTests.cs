/*
 * Runs source through a session and compares the answer text, so each case pins both a value and
 * the kernel's printed form: exact rationals and big integers, complex numbers with i, floats only
 * once a float enters, and the text of lists and records. Other tests cover the loop forms,
 * branches, procedures and functions with locals, assignment forms, records with extension and
 * nesting, packages, triggers and the %% answer.
 */
using System;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// Numbers, statements, declarations, types and packages, run through the client.
   /// </summary>
   public class LanguageTests
   {
      /// <summary>
      /// Examples: 1/3 + 1/6 = 2/6 + 1/6 = 1/2 stays a fraction; 2^-3 = 1/8; (1+i)(1-i) = 1 - i² =
      /// 2; (2+3i)/i = (2+3i)(-i) = 3 - 2i; adding the float 0.5 to 1/3 gives a float with 15
      /// digits; a root of a negative rational is kept symbolic with a factor i.
      /// </summary>
      [Theory]
      [InlineData("1/3+1/6", "1/2")]
      [InlineData("2^100", "1267650600228229401496703205376")]
      [InlineData("1/3+0.5", "0.833333333333333")]
      [InlineData("(1+i)*(1-i)", "2")]
      [InlineData("4/2", "2")]
      [InlineData("2+3*4", "14")]
      [InlineData("7 % 3", "1")]
      [InlineData("2^-3", "1/8")]
      [InlineData("(2+3*i)/i", "3-2*i")]
      [InlineData("(-2/3)^(1/2)", "(2/3) ^ (1/2)*i")]
      public void ArithmeticIsExact(String expression, String expected)
      {
         using (Session s = new Session())
            Assert.Equal(expected, s.Get(expression));
      }

      [Fact]
      public void FloatAndRationalKindsAreKept()
      {
         using (Session s = new Session())
         {
            s.Run("x := 4/2");
            s.Run("y := 1/3 + 0.5");
            // 4/2 is stored as an integer literal, and a float in the sum makes y a float literal.
            Assert.IsType<CLIntegerLiteral>(s.Kernel.RootContext.Lookup(new CLIdentifier("x")).getExpression());
            Assert.IsType<CLFloatLiteral>(s.Kernel.RootContext.Lookup(new CLIdentifier("y")).getExpression());
            // Casting 2.7 to Integer answers 2; dividing a rational by zero throws
            // DivideByZeroException.
            Assert.Equal("2", s.Get("2.7::Integer"));
            Assert.Throws<DivideByZeroException>(() => s.Get("(1/2)/0"));
         }
      }

      [Theory]
      [InlineData("3 < 4 and not (2 > 5)", "true")]
      [InlineData("3 >= 4 or 1 <= 1", "true")]
      [InlineData("3 <> 3", "false")]
      [InlineData("\"ab\" = \"ab\"", "true")]
      public void ComparisonsAndBooleans(String expression, String expected)
      {
         using (Session s = new Session())
            Assert.Equal(expected, s.Get(expression));
      }

      [Theory]
      [InlineData("x::Integer", "x::Integer", true)]
      [InlineData("x::Integer", "x", false)]
      public void ExpressionsAreEqualWhenTheirPartsAre(String left, String right, bool equal)
      {
         using (Session s = new Session())
            Assert.Equal(equal, s.Kernel.ParseExpression(left).equals(s.Kernel.ParseExpression(right)));
      }

      [Fact]
      public void LoopsComputeTheirResults()
      {
         using (Session s = new Session())
         {
            // Traced: w goes 1, 3, 9, 27, 81, 243 and stops at 243 ≥ 100; u goes 2, 4, 6 and stops
            // once above 5; fw adds 1 and 2 before e = 3 ends the loop; cw adds k = 1, 2, 3 = 6
            // before k < 4 fails.
            s.Run("w := 1; while w < 100 do w := w * 3 enddo");
            s.Run("u := 0; repeat u := u + 2 until u > 5");
            s.Run("r := 0; redo 3 r := r + 1 endredo");
            s.Run("t := 0; for e in {1, 2, 3} do t := t + e enddo");
            s.Run("fw := 0; for e in {1, 2, 3, 4} while e < 3 do fw := fw + e enddo");
            s.Run("c := 0; for k := 1, 4 do c := c + k enddo");
            s.Run("cw := 0; for k := 1, 100 while k < 4 do cw := cw + k enddo");
            Assert.Equal("243", s.Get("w"));
            Assert.Equal("6", s.Get("u"));
            Assert.Equal("3", s.Get("r"));
            Assert.Equal("6", s.Get("t"));
            Assert.Equal("3", s.Get("fw"));
            Assert.Equal("10", s.Get("c"));
            Assert.Equal("6", s.Get("cw"));
         }
      }

      [Theory]
      [InlineData(12, "1")]
      [InlineData(5, "2")]
      [InlineData(1, "3")]
      public void ConditionalTakesItsBranch(int x, String expected)
      {
         using (Session s = new Session())
         {
            s.Run("x := " + x);
            s.Run("if x > 10 then y := 1 elsif x > 3 then y := 2 else y := 3 endif");
            Assert.Equal(expected, s.Get("y"));
         }
      }

      [Fact]
      public void ProcedureBindsArgumentsAndLocalsOnlyInsideItsCall()
      {
         using (Session s = new Session())
         {
            s.Run("r := 0");
            s.Run("procedure p(a) local(b: Integer) b := a * 2; r := b + 1 endprocedure");
            s.Run("p(20)");
            Assert.Equal("41", s.Get("r"));
            // After the call, a and b are unbound outside it, so reading them answers their own
            // names.
            Assert.Equal("a", s.Get("a"));
            Assert.Equal("b", s.Get("b"));
         }
      }

      [Fact]
      public void FunctionReturnsItsValue()
      {
         using (Session s = new Session())
         {
            s.Run("function f(a) local(b: Integer) b := a + 1; return b * 2 endfunction");
            s.Run("function fact(n) if n < 2 then return 1 endif; return n * fact(n - 1) endfunction");
            Assert.Equal("10", s.Get("f(4)"));
            // Recursion reaches 20! = 2432902008176640000 exactly.
            Assert.Equal("2432902008176640000", s.Get("fact(20)"));
         }
      }

      [Fact]
      public void AssignmentsUpdateAndDefine()
      {
         using (Session s = new Session())
         {
            s.Run("n := 5; n += 3");
            Assert.Equal("8", s.Get("n"));
            s.Run("n -= 2");
            Assert.Equal("6", s.Get("n"));
            // f == w + 1 defines f as an expression evaluated when read, so after w := 10 it gives
            // 11.
            s.Run("w := 1; f == w + 1; w := 10");
            Assert.Equal("11", s.Get("f"));
            s.Run("k : Integer := 3");
            Assert.Equal("3", s.Get("k"));
         }
      }

      [Fact]
      public void AggregateElementsAreSelectedAndUpdated()
      {
         using (Session s = new Session())
         {
            // b := a copies the list, so updating a[2] leaves b unchanged; a product of lists
            // multiplies elementwise, {1×3, 2×8/4}.
            s.Run("a := {1, 2, 3}; b := a; a[2] := 20");
            Assert.Equal("{1,20,3}", s.Get("a"));
            Assert.Equal("{1,2,3}", s.Get("b"));
            Assert.Equal("20", s.Get("a[2]"));
            Assert.Equal("{3,8}", s.Get("{1,2}*{3,4}"));
         }
      }

      [Fact]
      public void TypeDefinitionObjectAndAttributes()
      {
         using (Session s = new Session())
         {
            s.Run("Point == type(x: Integer; y: Integer) endtype");
            s.Run("p := Point{x = 1, y = 2}");
            Assert.Equal("3", s.Get("p.x + p.y"));
            s.Run("p.y := 7");
            Assert.Equal("7", s.Get("p.y"));
            s.Run("Point3 == type extending Point(z: Integer) endtype");
            s.Run("q := Point3{x = 1, y = 2, z = 3}");
            Assert.Equal("1", s.Get("q.x"));
            s.Run("Line == type(a: Point; b: Point) endtype");
            // Copying ln copies the nested records too, so changing ln2.a.x leaves ln.a.x at 1.
            s.Run("ln := Line{a = Point{x = 1, y = 2}, b = p}; ln2 := ln; ln2.a.x := 77");
            Assert.Equal("1", s.Get("ln.a.x"));
            s.Run("e := Point{}");
            // A record made with no attributes prints as Point{}.
            Assert.Equal("Point{}", s.Get("e::Point"));
         }
      }

      [Fact]
      public void PackageExportIsUsableAfterImport()
      {
         using (Session s = new Session())
         {
            s.Run("beginpackage \"pk\" exports(v: Integer);\nv := 42 endpackage");
            s.Run("import \"pk\"");
            Assert.Equal("43", s.Get("v + 1"));
            // The exported v is reachable both plainly after import and qualified with the package
            // name.
            Assert.Equal("42", s.Get("v@\"pk\""));
         }
      }

      [Fact]
      public void TriggerAndCriticalSectionRun()
      {
         using (Session s = new Session())
         {
            // triggersafe runs its block once, in place.
            s.Run("z := 0; triggersafe do z := z + 1 enddo");
            Assert.Equal("1", s.Get("z"));
            s.Run("level := 0; fired := 0");
            s.Run("on level > 5 do fired := 1 enddo");
            s.Run("level := 9");
            // The trigger's body runs apart from the assignment, so its effect is polled.
            Assert.True(Session.WaitFor(() => s.Get("fired") == "1"));
            s.Run("on level > 20 do bad := rangeStep(\"a\") enddo");
            // When a trigger's body fails, the assignment that fired it throws KernelException.
            Assert.Throws<KernelException>(() => s.Run("level := 30"));
         }
      }

      [Fact]
      public void AnswerIsTheLastOne()
      {
         using (Session s = new Session())
         {
            s.Kernel.Execute(s.Kernel.ParseLine("6*7"));
            // Executing the parsed line sets %% to 42, so %% + 1 is 43.
            Assert.Equal("43", s.Get("%% + 1"));
         }
      }
   }
}
