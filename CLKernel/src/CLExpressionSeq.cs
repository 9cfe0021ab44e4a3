using System;
using System.Collections;

namespace coach.CLKernel
{
	/// <summary>
	/// A comma separated sequence of expressions: the arguments of a call, the items of an
	/// aggregate, the selectors of an element selection. Executing it evaluates every item in
	/// order and answers a new sequence of the values. It is never terminal, so an aggregate
	/// literal is always executed and gets its type.
	/// </summary>
	[Serializable]
	public class CLExpressionSeq : CLElement
	{
		private ArrayList mExpressions = ArrayList.Synchronized(new ArrayList(10));

		public virtual ArrayList Expressions
		{
			get
			{
				return mExpressions;
			}
		}

		public CLExpressionSeq()
		{
		}

		public CLExpressionSeq(CLExpression expression)
		{
			mExpressions.Add(expression);
		}

		public CLExpressionSeq(CLExpression expression1, CLExpression expression2)
		{
			mExpressions.Add(expression1);
			mExpressions.Add(expression2);
		}

		/// <summary>
		/// Keeps the given list itself, so later changes to it show up here.
		/// </summary>
		public CLExpressionSeq(ArrayList expressions)
		{
			mExpressions = expressions;
		}

		/// <summary>
		/// A copy with a list of its own, so removing items from the copy leaves seq unchanged.
		/// </summary>
		public CLExpressionSeq(CLExpressionSeq seq)
		{
			mExpressions.AddRange(seq.Expressions);
		}

		/// <summary>
		/// Appends expression to the list of seq, which this sequence then shares; a null seq
		/// starts a new list.
		/// </summary>
		public CLExpressionSeq(CLExpressionSeq seq, CLExpression expression)
		{
			if (seq != null)
			{
				mExpressions = seq.Expressions;
			}
			mExpressions.Add(expression);
		}

		protected internal override Context Execute(Context context)
		{
			ArrayList values = ArrayList.Synchronized(new ArrayList(mExpressions.Count));
			for (int i = 0; i < mExpressions.Count; i++)
			{
				// Each item overwrites context.Answer, so its value is taken straight after it runs.
				((CLElement) mExpressions[i]).execute(context);
				values.Add(context.Answer);
			}
			context.Answer = new CLExpressionSeq(values);
			return context;
		}

		/// <summary>
		/// Checks the type of every item; the sequence itself has no type.
		/// </summary>
		public override CLType TypeEvaluate(Context context)
		{
			TypeEvaluate(context, ArrayList.Synchronized(new ArrayList(10)));
			return null;
		}

		/// <summary>
		/// Adds the type of every item to result, in order; returns null.
		/// </summary>
		public virtual CLType TypeEvaluate(Context context, ArrayList result)
		{
			for (int i = 0; i < mExpressions.Count; i++)
			{
				result.Add(((CLElement) mExpressions[i]).TypeEvaluate(context));
			}
			return null;
		}

		/// <summary>
		/// The items separated by the language's delimiter, e.g. 1,2,3.
		/// </summary>
		public override String GetString(LangContext lang)
		{
			String res = "";
			for (int i = 0; i < mExpressions.Count; i++)
			{
				res = res + ((CLElement) mExpressions[i]).GetString(lang);
				if (i < mExpressions.Count - 1)
				{
					res = res + lang.Get("DELIMITER");
				}
			}
			return res;
		}

		/// <summary>
		/// The code of the items separated by commas. For MSIL each item writes its own IL.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			String expCode = "";
			for (int i = 0; i < mExpressions.Count; i++)
			{
				expCode = expCode + ((CLElement) mExpressions[i]).GenerateEPL(set, file, cls, code).Code;
				if (i < mExpressions.Count - 1)
				{
					expCode = expCode + ",";
				}
			}
			return new EPLCode(expCode);
		}

		/// <summary>
		/// True when both sequences have as many items and the items are pairwise equal
		/// (CLExpression.equals).
		/// </summary>
		public virtual bool Compare(CLExpressionSeq seq)
		{
			if (mExpressions.Count != seq.Expressions.Count)
			{
				return false;
			}
			for (int i = 0; i < mExpressions.Count; i++)
			{
				if (!((CLExpression) mExpressions[i]).equals((CLExpression) seq.Expressions[i]))
				{
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// The dependencies of all items, each listed once, in first-seen order.
		/// </summary>
		public virtual ArrayList dependencies()
		{
			ArrayList result = ArrayList.Synchronized(new ArrayList(10));
			for (int i = 0; i < mExpressions.Count; i++)
			{
				ArrayList deps = ((CLExpression) mExpressions[i]).dependencies();
				for (int j = 0; j < deps.Count; j++)
				{
					if (!result.Contains(deps[j]))
					{
						result.Add(deps[j]);
					}
				}
			}
			return result;
		}
	}
}
