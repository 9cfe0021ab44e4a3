/*
 * English-language scanner: a YylexEN lexer built over a StringReader, adding nothing to its base.
 */
using System.IO;
namespace coach.CLKernel
{
	public class scannerEN:YylexEN
	{
		public scannerEN(StringReader reader):base(reader)
		{
		}
	}
}
