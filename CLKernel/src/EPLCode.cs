using System;
using System.Collections;

namespace coach.CLKernel
{
   /// <summary>
   /// A block of generated code: lines (EPLLine) in the order they were added, each with its own
   /// indentation. The code generators of the elements build and return such blocks.
   /// </summary>
   public class EPLCode
   {
      /// <summary>
      /// The lines of the block.
      /// </summary>
      private ArrayList mLines = new ArrayList();

      /// <summary>
      /// Indentation given to the lines added from now on.
      /// </summary>
      private int mCurrentIndent;

      /// <summary>
      /// The bare code of all lines, without indentation, joined by newlines. A block made from
      /// one expression, like new EPLCode("x"), gives "x"; an empty block gives "".
      /// </summary>
      public virtual String Code
      {
         get
         {
            String code = "";
            for (int i = 0; i < mLines.Count; i++)
            {
               if (i > 0)
               {
                  code += "\n";
               }
               code += ((EPLLine) mLines[i]).Code;
            }
            return code;
         }
      }

      public EPLCode()
      {
      }

      /// <summary>
      /// A block holding the one given line.
      /// </summary>
      public EPLCode(String line)
      {
         AddLine(line);
      }

      /// <summary>
      /// Adds a line at the current indentation.
      /// </summary>
      public virtual void AddLine(String line)
      {
         mLines.Add(new EPLLine(mCurrentIndent, line));
      }

      /// <summary>
      /// Adds a line indented the given number of levels deeper than the current indentation.
      /// </summary>
      public virtual void AddLine(int indent, String line)
      {
         mLines.Add(new EPLLine(mCurrentIndent + indent, line));
      }

      /// <summary>
      /// Appends the lines of another block with the indentation they already have. A null
      /// block, which a generator returns for an element it emits nothing for, adds nothing.
      /// </summary>
      public virtual void AddCode(EPLCode code)
      {
         if (code != null)
         {
            mLines.AddRange(code.mLines);
         }
      }

      /// <summary>
      /// Indents the lines added from now on one level deeper.
      /// </summary>
      public virtual void IncCurrentIndent()
      {
         mCurrentIndent++;
      }

      /// <summary>
      /// Indents the lines added from now on one level less.
      /// </summary>
      public virtual void DecCurrentIndent()
      {
         mCurrentIndent--;
      }

      /// <summary>
      /// Indents the whole block one level deeper: every line it holds and the lines added later.
      /// </summary>
      public virtual void IncGlobalIndent()
      {
         foreach (EPLLine line in mLines)
         {
            line.IncIndent();
         }
         mCurrentIndent++;
      }

      /// <summary>
      /// Indents the whole block one level less: every line it holds and the lines added later.
      /// </summary>
      public virtual void DecGlobalIndent()
      {
         foreach (EPLLine line in mLines)
         {
            line.DecIndent();
         }
         mCurrentIndent--;
      }

      /// <summary>
      /// The lines with their indentation, each ended by a newline.
      /// </summary>
      public override String ToString()
      {
         String str = "";
         foreach (EPLLine line in mLines)
         {
            str += line.ToString();
         }
         return str;
      }
   }
}
