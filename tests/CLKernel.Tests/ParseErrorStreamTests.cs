/*
 * A line naming a character position sets ParseErrorPosition and clears the message; any other
 * line becomes the message and resets the position to -1.
 */
using coach.CLKernel;
using Xunit;

namespace coach.CLKernel.Tests
{
   public class ParseErrorStreamTests
   {
      [Fact]
      public void PositionLineGivesPositionOtherLineGivesMessage()
      {
         ParseErrorStream stream = new ParseErrorStream();
         stream.WriteLine(" at character 17 of input");
         Assert.Equal(17, stream.ParseErrorPosition);
         Assert.Equal("", stream.ParseErrorMsg);

         stream.WriteLine("Syntax error");
         Assert.Equal(-1, stream.ParseErrorPosition);
         Assert.Equal("Syntax error", stream.ParseErrorMsg);
      }
   }
}
