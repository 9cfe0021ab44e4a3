/*
 * Parses programs with a fresh session's kernel and checks the printed form. The theory parses
 * each print again and requires the same print back, so output that the parser reads differently
 * or rejects fails the test; the source text itself is never compared.
 */
using System;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// Every statement and expression form parses, and its print parses to the same print.
   /// </summary>
   public class ParserTests
   {
      /// <summary>
      /// The cases cover operator precedence, declarations, assignment to indexed, attribute and
      /// call targets, loops with and without a while guard, procedures, functions, overload lists,
      /// types, triggers and packages.
      /// </summary>
      [Theory]
      [InlineData("x := 1 + 2 * 3 - 4 / 5 % 6 ^ 7")]
      [InlineData("x := -y ^ 2 + (a + b) * c")]
      [InlineData("x = 1")]
      [InlineData("b := not a = b and c > d or e >= f and g < h or k <= l or m <> n")]
      [InlineData("x : Integer := 3")]
      [InlineData("y == x + 1")]
      [InlineData("t : Integer")]
      [InlineData("e += h; e -= h")]
      [InlineData("a[1, 2] := b.c[3]; o.attr := 1; f(1) := 2")]
      [InlineData("s := {1, 2.5, \"s\", true, false, null, i, %%}")]
      [InlineData("c := x::Float; q := y@\"pkg\"")]
      [InlineData("if a then b := 1 elsif c then b := 2 else b := 3 endif")]
      [InlineData("while a < 3 do a := a + 1 enddo; while a do enddo")]
      [InlineData("repeat a := a + 1 until a > 3 endrepeat; repeat until b")]
      [InlineData("redo 3 a := a + 1 endredo")]
      [InlineData("for e in l do s := s + e enddo; for e in l while e < 3 do s := e enddo")]
      [InlineData("for k := 1, 10 do s := s + k enddo; for k := 1, 10 while s < 5 do s := s + k enddo")]
      [InlineData("procedure p(a, b : Integer) local(c : Float) c := a; return c endprocedure")]
      [InlineData("function f(a) return a * 2 endfunction; g := function() return 1 endfunction")]
      [InlineData("h := procedure(a) p(a) endprocedure; ov := [procedure(a : Integer) endprocedure, procedure(a : Float) endprocedure]")]
      [InlineData("T == type(x : Integer; y : Float) endtype; U == type extending T(z : String) endtype")]
      [InlineData("o := T{x = 1, y = 2.0}")]
      [InlineData("f : (Integer, Float) -> Boolean; g : [Integer -> Integer, Float -> Float]; l : Integer[3]")]
      [InlineData("on a > 1 do b := 1 enddo; triggersafe do b := 2 enddo")]
      [InlineData("import \"math\"")]
      [InlineData("beginpackage \"pk\" exports(v : Integer);\nlocal(w : Integer) v := 1 endpackage")]
      public void PrintParsesToTheSamePrint(String program)
      {
         using (Session s = new Session())
         {
            // ToString of the parse result is the print that the round trip compares.
            String print = s.Kernel.Parse(program).ToString();
            // Equal prints after a second parse show that printing and parsing agree for this
            // program.
            Assert.Equal(print, s.Kernel.Parse(print).ToString());
         }
      }

      [Fact]
      public void ForLoopPrintsWithEnglishKeywords()
      {
         using (Session s = new Session())
         {
            String print = s.Kernel.Parse("for k := 1, 3 do s := s + k enddo").ToString();
            // The print keeps the loop header as "for k := 1, 3 do" and the closing keyword enddo;
            // Trim ignores whitespace at the end of the print.
            Assert.StartsWith("for k := 1, 3 do", print);
            Assert.EndsWith("enddo", print.Trim());
         }
      }
   }
}
