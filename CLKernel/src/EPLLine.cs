/*
 * Holds one line of generated EPL text with an indentation level, and renders it with leading tabs
 * and a trailing newline.
 */
using System;

namespace coach.CLKernel
{
    /// <summary>
    /// Represents one .EPL line.
    /// </summary>
    public class EPLLine
    {
        public virtual String Code
        {
            get
            {
                return mCode;
            }
        }

        private int mIndent;
        private String mCode = "";

        public EPLLine()
        {
        }

        public EPLLine(String code)
        {
            mCode = code;
        }

        public EPLLine(int indent, String code)
        {
            mIndent = indent;
            mCode = code;
        }

        public virtual void IncIndent()
        {
            mIndent++;
        }

        public virtual void DecIndent()
        {
            mIndent--;
        }

        /// <summary>
        /// Appends a semicolon only when the code doesn't already end in one, so repeated calls add
        /// a single delimiter.
        /// </summary>
        public virtual void AddDelimiter()
        {
            if (!mCode.EndsWith(";"))
            {
                mCode += ";";
            }
        }

        /// <summary>
        /// Each indent level becomes one tab; indent 2 with code x=1 gives two tabs, x=1 and a
        /// newline. A negative indent gives no tabs.
        /// </summary>
        public override String ToString()
        {
            String result = "";
            for (int i = 0; i < mIndent; i++)
            {
                result += "\t";
            }
            result += mCode;
            result += "\n";
            return result;
        }
    }

    public class MSILLine : EPLLine
    {
        public MSILLine()
        {
        }
    }
}
