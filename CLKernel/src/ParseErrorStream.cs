/*
 * Captures parser error messages written to it and keeps the last one's character position or
 * text, while the bytes go to a stream whose writes store nothing.
 */
using System;
using System.IO;

namespace coach.CLKernel
{
    public class ParseErrorStream : StreamWriter
    {
        public virtual int ParseErrorPosition
        {
            get
            {
                return mParseErrorPosition;
            }
        }

        public virtual string ParseErrorMsg
        {
            get
            {
                return mParseErrorMsg;
            }
        }

        /// <summary>
        /// -1 means the last message written was not a position line.
        /// </summary>
        private int mParseErrorPosition = -1;
        private String mParseErrorMsg = "";

        public ParseErrorStream()
            : base(new EmptyOutputStream())
        {
        }

        public override void WriteLine(String msg)
        {
            if (msg.StartsWith(" at character ") && msg.EndsWith(" of input"))
            {
                // The prefix is 14 characters long and the suffix 9. For " at character 12 of
                // input" (length 25) the substring starts at 14 with length 2, giving 12. A
                // non-number there makes Int32.Parse throw.
                mParseErrorPosition = Int32.Parse(msg.Substring(14, msg.Length - 9 - 14));
                mParseErrorMsg = "";
            }
            else
            {
                mParseErrorPosition = -1;
                mParseErrorMsg = msg;
            }
            base.WriteLine(msg);
        }
    }


    class EmptyOutputStream : MemoryStream
    {
        public EmptyOutputStream()
            : base()
        {
        }

        public void WriteByte(Int32 b)
        {
        }

        public override void Write(byte[] buffer, int offset, int count)
        {
        }
    }
}
