/*
 * Generates Java, NXC and NQC source into a fresh temporary folder and checks fragments of
 * Main.java, Main.nxc and Main.nqc; a generator returns an empty string on success and the error
 * text otherwise. MSIL generation instead returns a type whose static Execute runs the program
 * with the client, whose events receive the program's Set, Level and ProgramStop calls. Each test
 * instance gets its own folder and session, both removed in Dispose.
 */
using System;
using System.IO;
using Xunit;

namespace coach.CLKernel.Tests
{
   /// <summary>
   /// The Java, NXC, NQC and MSIL generators on a program with a variable, a loop, a
   /// condition and a procedure.
   /// </summary>
   public class CodeGenerationTests : IDisposable
   {
      /// <summary>
      /// Traced: the loop adds k = 0..4, so a = 10; since 10 &gt; 5, twice(10) sets a to 20.
      /// </summary>
      private const String PROGRAM = "procedure twice(v) a := v * 2 endprocedure\n"
         + "a := 0\nk := 0\nwhile k < 5 do\n  a := a + k\n  k := k + 1\nenddo\n"
         + "if a > 5 then\n  twice(a)\nendif\n";

      /// <summary>
      /// What the Java, NXC and NQC facts add: an import, a function with a local it does not
      /// declare, called in a condition, and a call without arguments.
      /// </summary>
      private const String PARTS = "import \"coachlang\"\n"
         + "function add3(p : Integer, q : Integer, w : Integer) t := p + q; return t + w endfunction\n"
         + "SaveData()\nif add3(1, 2, 3) > 5 then k := 1 endif\n";

      /// <summary>
      /// A GUID name gives every test instance its own folder, so generated files of different
      /// tests never overwrite each other.
      /// </summary>
      private readonly String mFolder = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
      private readonly Session mSession = new Session();

      public CodeGenerationTests()
      {
         Directory.CreateDirectory(mFolder);
      }

      public void Dispose()
      {
         mSession.Dispose();
         // The recursive delete also removes the generated files.
         Directory.Delete(mFolder, true);
      }

      [Fact]
      public void JavaFileHoldsTheProgram()
      {
         Assert.Equal("", mSession.Client.GenerateJava("coach", mFolder, PROGRAM + PARTS));
         String java = File.ReadAllText(Path.Combine(mFolder, "Main.java"));
         Assert.Contains("public class Main", java);
         Assert.Contains("_coachlang.run();", java);
         // The undeclared local t of add3 shows up as a public int field in the Java class.
         Assert.Contains("public int t;", java);
         Assert.Contains("while ((k < 5)) {", java);
         Assert.Contains("if ((a > 5)) {", java);
         Assert.Contains("twice(", java);
         Assert.Contains("public static void main(String[] args)", java);

         // Point{} becomes a constructor call with zeros, and the while part of a for-in loop
         // becomes a break test after the element is unboxed.
         Assert.Equal("", mSession.Client.GenerateJava("coach", mFolder, "Point == type(x: Integer; y: Integer) endtype\n"
            + "p := Point{}\ns := 0\nfor e in {1, 2, 3} while e < 3 do s := s + e enddo\n"));
         java = File.ReadAllText(Path.Combine(mFolder, "Main.java"));
         Assert.Contains("p = new Point(0,0);", java);
         Assert.Contains("intValue();\n\t\t\tif (!((e < 3))) break;", java);
      }

      [Fact]
      public void NxcAndNqcFilesHoldLoopAndCondition()
      {
         Assert.Equal("", mSession.Client.GenerateNXC(mFolder, PROGRAM + PARTS));
         String nxc = File.ReadAllText(Path.Combine(mFolder, "Main.nxc"));
         Assert.Contains("task main()", nxc);
         // NXC declares t as a local int inside the function before its first assignment.
         Assert.Contains("\tint t;\n\tt = (p + q);", nxc);
         Assert.Contains("SaveData();", nxc);
         Assert.Contains("StartTask(monitor);", nxc);
         Assert.Contains("while ((k < 5)) {", nxc);

         Assert.Equal("", mSession.Client.GenerateNQC(mFolder, PROGRAM + PARTS));
         String nqc = File.ReadAllText(Path.Combine(mFolder, "Main.nqc"));
         Assert.Contains("start bgtask;", nqc);
         Assert.Contains("if ((a > 5)) {", nqc);
         // NQC returns a function's value through an extra reference parameter named after the
         // function with a leading underscore, which the call passes to receive it.
         Assert.Contains("void add3(int p,int q,int w,int &_add3) {\n\tint t;", nqc);
         Assert.Contains("\t_add3 = (t + w);\n\treturn;\n}\n", nqc);
         Assert.Contains("add3(1,2,3,_add3);", nqc);
         // Assigning a function's result is refused with a message, while a call inside a
         // condition is first made into _ready and then compared.
         Assert.Contains("not supported", mSession.Client.GenerateNQC(mFolder, PARTS + "a := add3(1, 2, 3)"));
         Assert.Equal("", mSession.Client.GenerateNQC(mFolder, "function ready() return 7 endfunction\nif ready() > 5 then k := 1 endif"));
         Assert.Contains("\tready(_ready);\n\tif ((_ready > 5)) {", File.ReadAllText(Path.Combine(mFolder, "Main.nqc")));
      }

      [Fact]
      public void CompiledProgramRunsAndLeavesItsResult()
      {
         String current = Directory.GetCurrentDirectory();
         // The current directory is switched to the folder and restored in finally, so later tests
         // see the original directory.
         Directory.SetCurrentDirectory(mFolder);
         try
         {
            Type program = mSession.Kernel.GenerateMSIL(null, "", PROGRAM);
            // Execute returns a's final value, 20, as a double.
            Assert.Equal(20.0, program.GetMethod("Execute").Invoke(null, new Object[] { mSession.Client }));
         }
         finally
         {
            Directory.SetCurrentDirectory(current);
         }
      }

      [Fact]
      public void CompiledProgramCallsBackTheClient()
      {
         String current = Directory.GetCurrentDirectory();
         Directory.SetCurrentDirectory(mFolder);
         try
         {
            String told = "";
            mSession.Client.OnDispatchCallSet1 += bit => told += "set" + bit + " ";
            mSession.Client.OnStop += () => told += "stop";
            mSession.Client.OnDispatchCallLevel += (int channel, out double value) => { value = 0.0; told += "level" + channel + " "; };
            mSession.Client.CompileAndRun("procedure show(v : Integer) Set(v) endprocedure\n"
               + "function big(p : Integer, q : Integer) t := p + q; return t > 3 endfunction\n"
               + "big(1, 2)\nif big(2, 3) then show(2) endif\nif big(1, 1) then show(3) endif\n"
               + "n := 5\nc := 0\nfor k := 1, n do n := n - 1; c := c + 1 enddo\nshow(c)\nredo c - 5 show(7) endredo\nx := Level(1)\nif x > 2 then show(9) else show(0) endif\nProgramStop()\n");
            // Traced: big(2, 3) is 5 > 3, giving set2; big(1, 1) is false. The for bound n is read
            // once, so five passes make c = 5 and set5. redo 0 never runs its body. Level(1)
            // answers 0.0, not above 2, so set0; then stop.
            Assert.Equal("set2 set5 level1 set0 stop", told);
         }
         finally
         {
            Directory.SetCurrentDirectory(current);
         }
      }

      [Theory]
      [InlineData("a := 2*i", false)]
      [InlineData("a := %%", false)]
      [InlineData("s := \"abc\"", true)]
      [InlineData("l := {1, 2, 3}\ne := l[2]", true)]
      public void UnsupportedConstructIsRefused(String program, bool compiled)
      {
         // The first two rows go through Java, which returns its refusal as text; the last two go
         // through MSIL, which throws EPLGenerateException. Either message says not supported.
         String message = compiled
            ? Assert.Throws<EPLGenerateException>(() => mSession.Kernel.GenerateMSIL(null, "", program)).Message
            : mSession.Client.GenerateJava("coach", mFolder, program);
         Assert.Contains("not supported", message);
      }
   }
}
