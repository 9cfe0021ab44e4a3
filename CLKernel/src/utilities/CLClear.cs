using System;

namespace coach.CLKernel.utilities
{
    /// <summary>
    /// Title:        CLClear
    /// Description:  This class clears out the current context
    /// </summary>
    [Serializable]
    public class CLClear : CLLibOperator
    {
        public CLClear()
        {
        }
        /// <summary>
        /// This function returns the string representation of the CLClear
        /// </summary>
        /// <param name="lang"></param>
        /// <returns></returns>
        public override System.String GetString(LangContext lang)
        {
            return "clear";
        }

        // This is your working evaluation function
        public override Context Call(Context context, System.String name, CLExpressionSeq argumentValues, Context argContext)
        {
			// With no arguments the whole context is cleared. Otherwise only the first argument is
			// removed and any others are ignored.
			if (argumentValues == null || argumentValues.Expressions == null || argumentValues.Expressions.Count == 0)
				context.Clear();
			else
			{
				try
				{
					// The argument must be an identifier; any other expression becomes an
					// InterpreterException.
					CLIdentifier identifier = (CLIdentifier) argumentValues.Expressions[0];
					context.Remove(identifier);
				}
				catch (System.InvalidCastException e)
				{
					throw new InterpreterException(e, "Argument of clear must be an identifier");
				}
			}
            // The operator itself is the answer; no value is produced.
            context.Answer = this;
            return new Context("");
        }
    }
}
