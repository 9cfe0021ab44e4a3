/*
 * Evaluates library operators through a Session, which runs statements at once and returns results
 * as printed text, and compares that text with expected strings. Math and coachlang operators are
 * used after an import on the same session.
 */
using System;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// The operators of the library packages lang, math, utilities and coachlang.
   /// </summary>
   public class LibraryTests
   {
      [Theory]
      [InlineData("3*4 = 12", "true")]
      [InlineData("concat(\"ab\", \"cd\")", "abcd")]
      [InlineData("re(3+4*i) + img(3+4*i)", "7")]
      [InlineData("conjugate(3+4*i)", "3-4*i")]
      public void LangOperatorsCompute(String expression, String expected)
      {
         // Double quotes are stripped, so a string result such as the one from concat compares as
         // bare text.
         using (Session s = new Session())
            Assert.Equal(expected, s.Get(expression).Replace("\"", ""));
      }

      /// <summary>
      /// Results must match exactly: sqrt(rangeStep(3)) maps over the list {1,2,3}, and a negated
      /// argument prints as -1 * x whether it is written 0-x, -1*x or -x.
      /// </summary>
      [Theory]
      [InlineData("max(3, 5)", "5")]
      [InlineData("tan(Pi/3)", "sqrt(3)")]
      [InlineData("sin(Pi/6)", "1/2")]
      [InlineData("sqrt(16)", "4")]
      [InlineData("abs(3+4*i)", "5")]
      [InlineData("exp(0)", "1")]
      [InlineData("sqrt(rangeStep(3))", "{1,sqrt(2),sqrt(3)}")]
      [InlineData("asin(0-x)", "asin(-1 * x)")]
      [InlineData("asin(-1*x)", "asin(-1 * x)")]
      [InlineData("tan(-x)", "tan(-1 * x)")]
      public void MathOperatorsComputeExactly(String expression, String expected)
      {
         using (Session s = new Session())
         {
            s.Run("import \"math\"");
            Assert.Equal(expected, s.Get(expression));
         }
      }

      [Fact]
      public void UtilitiesOperatorsCompute()
      {
         using (Session s = new Session())
         {
            Assert.Equal("3", s.Get("length({1, 2, 3})"));
            // Start 2, step 3 and limit 8 give 2, 5, 8.
            Assert.Equal("{2,5,8}", s.Get("rangeStep(2, 8, 3)"));
            Assert.Equal("5/6 * a", s.Get("simplify(a/2 + a/3)"));
            Assert.Equal("x", s.Get("simplify(x*x^(-1)*x)"));
            Assert.Equal("3", s.Get("length(\"abc\")"));
            // A zero step in rangeStep and a negative value in rangeSize both raise
            // KernelException.
            Assert.Throws<KernelException>(() => s.Get("rangeStep(1, 5, 0)"));
            Assert.Throws<KernelException>(() => s.Get("rangeSize(1, 5, -2)"));
         }
      }

      [Fact]
      public void SaveDataReachesSubscribedClient()
      {
         using (Session s = new Session())
         {
            double[] row = null;
            s.Client.OnDataRowChanged += data => row = data;
            // The values in the received row follow the order of the subscribed names a, b.
            s.Client.Subscribe(new System.Collections.ArrayList(new String[] { "a", "b" }));
            s.Run("import \"coachlang\"");
            s.Run("a := 3; b := 4.5");
            // The row is checked right after SaveData with no wait, so the handler must run within
            // that call.
            s.Run("SaveData()");
            Assert.Equal(new double[] { 3, 4.5 }, row);
         }
      }

      [Fact]
      public void WrongArgumentTypeIsTypeError()
      {
         using (Session s = new Session())
         {
            s.Run("import \"math\"");
            // sin rejects a string at type checking but accepts a number.
            Assert.Throws<TypeCheckingException>(() => s.Kernel.TypeCheck("x := sin(\"a\")"));
            Assert.NotNull(s.Kernel.TypeCheck("x := sin(1)"));
         }
      }
   }
}
