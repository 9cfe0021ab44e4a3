using System;
using System.Collections;
using System.IO;
using System.Reflection;
using TUVienna.CS_CUP.Runtime;

namespace coach.CLKernel
{
   /// <summary>
   /// Scanner of English CL. The keywords and operators are the constants of ScanStrings, each
   /// the terminal of sym with the same name; a word that is no keyword is an IDENTIFIER. A token
   /// spans its characters: left is the offset of the first, right the offset after the last.
   /// Blanks and line breaks only separate tokens, but a semicolon that ends its line is NEW_LINE
   /// and carries its line number (counted from 1); any other semicolon is SEMI_COLON. Names,
   /// keywords, operators and literals carry their text, a string literal with its quotes. A
   /// character that starts no token is the terminal error, which the parser rejects.
   /// </summary>
   public class YylexEN : Scanner
   {
      /// <summary>
      /// Terminal number of each keyword and operator spelling. UMINUS and RATIO are spelled like
      /// MINUS and DIVIDE and are never scanned.
      /// </summary>
      private static Hashtable mTerminals = new Hashtable();

      static YylexEN()
      {
         foreach (FieldInfo field in typeof(ScanStrings).GetFields())
         {
            FieldInfo terminal = typeof(sym).GetField(field.Name);
            if (field.IsLiteral && field.GetValue(null) != null && terminal != null
               && field.Name != "UMINUS" && field.Name != "RATIO" && field.Name != "error")
               mTerminals[field.GetValue(null)] = terminal.GetValue(null);
         }
      }

      private String mText;

      /// <summary>Offset of the next character to scan.</summary>
      private int mPosition;

      /// <summary>Line of the character at mLineCounted.</summary>
      private int mLine = 1;

      private int mLineCounted;

      public YylexEN(StringReader reader)
      {
         mText = reader.ReadToEnd();
      }

      public Symbol next_token()
      {
         while (mPosition < mText.Length && Char.IsWhiteSpace(mText[mPosition]))
            mPosition++;
         int start = mPosition;
         if (start == mText.Length)
            return new Symbol(sym.EOF, start, start, null);

         char c = mText[start];
         if (c == ';' && (At(start + 1, "\n") || At(start + 1, "\r\n")))
         {
            int line = LineAt(start);
            mPosition = mText.IndexOf('\n', start) + 1;
            return new Symbol(sym.NEW_LINE, start, mPosition, line);
         }
         if (Char.IsLetter(c) || c == '_')
         {
            while (mPosition < mText.Length
               && (Char.IsLetterOrDigit(mText[mPosition]) || mText[mPosition] == '_'))
               mPosition++;
            String word = mText.Substring(start, mPosition - start);
            Object keyword = mTerminals[word];
            return new Symbol(keyword != null ? (int) keyword : sym.IDENTIFIER, start, mPosition,
               word);
         }
         if (Char.IsDigit(c))
         {
            // digits, a fraction and an exponent, the last two each only when a digit follows
            int terminal = sym.INTEGER;
            Digits();
            if (At(mPosition, ".") && Digit(mPosition + 1))
            {
               mPosition++;
               Digits();
               terminal = sym.FLOAT;
            }
            if (At(mPosition, "e") || At(mPosition, "E"))
            {
               int sign = At(mPosition + 1, "+") || At(mPosition + 1, "-") ? 1 : 0;
               if (Digit(mPosition + 1 + sign))
               {
                  mPosition += 1 + sign;
                  Digits();
                  terminal = sym.FLOAT;
               }
            }
            return new Symbol(terminal, start, mPosition, mText.Substring(start, mPosition - start));
         }
         if (c == '"')
         {
            int end = mText.IndexOf('"', start + 1);
            if (end < 0)
            {
               mPosition = mText.Length;
               return new Symbol(sym.error, start, mPosition, mText.Substring(start));
            }
            mPosition = end + 1;
            return new Symbol(sym.STRING, start, mPosition, mText.Substring(start, mPosition - start));
         }
         // the longer spelling first: "::" before ":", "-=" before "-", ...
         for (int length = 2; length > 0; length--)
         {
            if (start + length <= mText.Length)
            {
               String spelling = mText.Substring(start, length);
               Object terminal = mTerminals[spelling];
               if (terminal != null)
               {
                  mPosition = start + length;
                  return new Symbol((int) terminal, start, mPosition, spelling);
               }
            }
         }
         mPosition = start + 1;
         return new Symbol(sym.error, start, mPosition, c.ToString());
      }

      private bool At(int position, String text)
      {
         return position + text.Length <= mText.Length
            && String.CompareOrdinal(mText, position, text, 0, text.Length) == 0;
      }

      private bool Digit(int position)
      {
         return position < mText.Length && Char.IsDigit(mText[position]);
      }

      private void Digits()
      {
         while (Digit(mPosition))
            mPosition++;
      }

      /// <summary>
      /// Line of the character at a position not before the last one asked for.
      /// </summary>
      private int LineAt(int position)
      {
         for (; mLineCounted < position; mLineCounted++)
            if (mText[mLineCounted] == '\n')
               mLine++;
         return mLine;
      }
   }
}
