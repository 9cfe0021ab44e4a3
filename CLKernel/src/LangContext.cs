using System;
using System.Collections;
using System.Reflection;

namespace coach.CLKernel
{
   /// <summary>
   /// The spellings of a language's keywords and operators, by token name, used to print
   /// programs back as text. The spellings are the constants of ScanStrings, the English
   /// spellings the scanner reads; every language code gets them.
   /// </summary>
   public class LangContext
   {
      /// <summary>
      /// Token name to spelling, read once from the constants of ScanStrings.
      /// </summary>
      private static readonly Hashtable mSpellings = ReadSpellings();

      /// <summary>
      /// Indentation put before each line of a nested body.
      /// </summary>
      private const String INDENT = "   ";

      public LangContext(String language) { }

      /// <summary>
      /// The spelling of a token, e.g. "for" for "FOR"; null for a name that is not a token.
      /// </summary>
      public virtual String Get(String tokenName)
      {
         return (String) mSpellings[tokenName];
      }

      /// <summary>
      /// Indents each line of a nested body; empty lines stay empty. The result does not end
      /// with a line break unless the body does.
      /// </summary>
      public static String Indent(String body)
      {
         String[] lines = body.Split('\n');
         for (int i = 0; i < lines.Length; i++)
         {
            if (lines[i].Length > 0)
               lines[i] = INDENT + lines[i];
         }

         return String.Join("\n", lines);
      }

      private static Hashtable ReadSpellings()
      {
         Hashtable spellings = new Hashtable();
         FieldInfo[] fields = typeof(ScanStrings).GetFields(BindingFlags.Public | BindingFlags.Static);
         for (int i = 0; i < fields.Length; i++)
         {
            if (fields[i].IsLiteral)
               spellings[fields[i].Name] = fields[i].GetRawConstantValue();
         }

         return spellings;
      }
   }
}
