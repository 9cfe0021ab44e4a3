using coach.CLKernel.lang;

namespace coach.CLKernel
{
    public class JavaGenerateSet : EPLGenerateSet
    {
        /// <summary>
        /// True, the default, makes the Java generator use simple Java types instead of full
        /// CLObject types.
        /// </summary>
        public virtual bool UseSimpleTypes
        {
            get
            {
                return mUseSimpleTypes;
            }

        }
        private bool mUseSimpleTypes = true;

        /// <summary>
        /// Constructor of a EPLGenerateSet.
        /// </summary>
        /// <param name="useSimpleTypes"> if true, use simple Java types (no constructor-CLObject) or full working java types </param>
        public JavaGenerateSet(bool useSimpleTypes)
        {
            mUseSimpleTypes = useSimpleTypes;
        }
    }
}
