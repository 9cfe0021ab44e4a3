using PelroLin;
using System;
using System.Collections;
namespace coach.CLKernel
{
    /// <summary> * Subclass of CLElement representing indexes of terminal sets and object sets in objects
    /// * An index is either a number (for giving the number of a terminal in a
    /// definition) or an identifier (used for looping over a terminal set). An index
    /// can also denote an arbitrary terminal in a terminal set. </summary>
    [Serializable]
    public class CLIndex : CLElement, System.ICloneable
    {
        //The integer used for accessing a particular terminal in a terminal set and object set
        private CLIntegerLiteral m_indexNumber;
        //The identifier used for accessing an arbitrary terminal in a terminal set
        private CLIdentifier m_indexIdentifier;

        public virtual CLIntegerLiteral IndexNumber
        {
            get
            {
                return m_indexNumber;
            }

        }

        public virtual CLIdentifier IndexIdentifier
        {
            get
            {
                return m_indexIdentifier;
            }

        }
        public CLIndex()
        {

        }
        public CLIndex(ref long i)
        {
            m_indexNumber = new CLIntegerLiteral(ref i);
        }
        public CLIndex(CLIntegerLiteral i)
        {
            m_indexNumber = i;
        }
        public CLIndex(string ident)
        {
            m_indexIdentifier = new CLIdentifier(ident);
        }
        //an index evaluates to itself
        protected internal override Context Execute(Context context)
        {
            // The index instance itself becomes the answer.
            context.Answer = this;
            return context;
        }
        public override CLType TypeEvaluate(Context context)
        {
            return null;
        }

        public override string GetString(LangContext lang)
        {
            // A number takes precedence over an identifier, and an empty index prints as an empty
            // string.
            if (m_indexNumber != null)
            {
                return m_indexNumber.GetString(lang);
            }
            else if (m_indexIdentifier != null)
            {
                return m_indexIdentifier.GetString(lang);
            }
            else
                return "";
        }
        public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
        {
            if (m_indexNumber != null)
            {
                return m_indexNumber.GenerateEPL(set, file, cls, code);
            }
            else if (m_indexIdentifier != null)
            {
                return m_indexIdentifier.GenerateEPL(set, file, cls, code);
            }
            return null;
        }

        public virtual bool Compare(CLIndex ind)
        {
            // Two indexes compare by number when both have one, or else by identifier when both
            // have one. Any other mix, such as index 3 against index i, counts as equal.
            if (m_indexNumber != null && ind.IndexNumber != null)
                return m_indexNumber.equals(ind.IndexNumber);
            else if (m_indexIdentifier != null && ind.IndexIdentifier != null)
                return m_indexIdentifier.equals(ind.IndexIdentifier);
            else
                return true;
        }

        public override bool Equals(object obj)
        {
            // Equality follows Compare, so a numbered index equals an identifier index.
            if (obj is CLIndex)
                return Compare((CLIndex)obj);
            else
                return false;
        }

        public virtual ArrayList dependencies()
        {
            // Only an identifier index has dependencies; otherwise a new empty synchronized list
            // is returned.
            if (m_indexIdentifier != null)
                return m_indexIdentifier.dependencies();
            else
                return ArrayList.Synchronized(new ArrayList(10));
        }

        public virtual bool Smaller(CLIndex anIndex)
        {
            // This is true when either side has no number. Otherwise the numbers compare as Int32:
            // 2 against 5 gives true, and 5 against 5 gives false.
            return m_indexNumber == null || anIndex.IndexNumber == null || BigInteger.ToInt32(m_indexNumber.Integer) < BigInteger.ToInt32(anIndex.IndexNumber.Integer);
        }

        public virtual object Clone()
        {
            if (m_indexNumber != null)
            {
                // A numbered copy gets a new literal built from the value rather than sharing the
                // original one.
                long i = BigInteger.ToInt64(m_indexNumber.Integer);
                return new CLIndex(ref i);
            }
            else if (m_indexIdentifier != null)
            {
                return new CLIndex(m_indexIdentifier.Name);
            }
            else
               return new CLIndex();
        }        

        public override int GetHashCode()
        {
            return base.GetHashCode();
        }
    }
}
