/*
 * Holds a set of named attributes, each mapping a name string to a CLExpression value, in a
 * synchronized Hashtable. The table is what the other members read: Execute evaluates every value
 * into a new sequence, Terminal tests whether all values are already terminal, GetString prints
 * them, and dependencies merges what each value depends on. The constructor that extends an
 * existing sequence shares that sequence's table, so attributes set through one object are visible
 * through the other. Enumeration follows Hashtable order, not the order in which attributes were
 * added.
 */
using System;
using System.Text;
using System.Collections;

namespace coach.CLKernel
{
	/// <summary>
	/// 
	/// <attrSeq> ::= [{<attribute>}]
	/// </summary>
	[System.Serializable]
	public class CLAttributeSeq : CLElement
	{
		public override bool Terminal
		{
			get
			{
				// A null table and an empty table both count as terminal; null values are skipped,
				// so only a present, non-terminal value makes the sequence non-terminal.
				if (mAttributes != null)
				{
					System.Collections.IEnumerator it = mAttributes.Keys.GetEnumerator();
					while (it.MoveNext())
					{
						System.String attrName = (System.String) it.Current;
						if (attrName != null && mAttributes[attrName] != null &&
							!((CLExpression)mAttributes[attrName]).Terminal) 
							return false;
					}
				}
				return true;
			}
			
		}
		virtual public System.Collections.Hashtable Attributes
		{
			get
			{
				return mAttributes;
			}
			
			set
			{
				mAttributes = value;
			}
			
		}
		/// <summary>
		/// Keyed by the attribute's name string, so setting a name that is already present replaces
		/// its value rather than adding a second entry.
		/// </summary>
		private System.Collections.Hashtable mAttributes = System.Collections.Hashtable.Synchronized(new Hashtable());
		
		/// <summary> Create an empty attribute sequence.
		/// </summary>
		public CLAttributeSeq()
		{
		}
		
		/// <summary> Create an attribute sequence from an existing one by adding an attribute.
		/// Doesn't copy.
		/// </summary>
		public CLAttributeSeq(CLAttributeSeq attrSeq, CLAttribute attr)
		{
			if (attrSeq != null)
			{
				// The table is shared, not copied: the attribute added below also appears in
				// attrSeq.
				this.mAttributes = attrSeq.Attributes;
			}
			if (attr != null) 
			{
				// If the name is already in the table, its value is replaced.
				this.mAttributes[attr.Name.Name] = attr.Value;
			}
		}
		
		/// <summary> Create an attribute sequence holding a single attribute.
		/// </summary>
		public CLAttributeSeq(CLAttribute attr)
		{
			if (attr != null) 
			{
				this.mAttributes[attr.Name.Name] = attr.Value;
			}
		}
		
		/// <summary>
		/// Create an attribute sequence from a table of attribute values.
		/// </summary>
		public CLAttributeSeq(System.Collections.Hashtable attrSeq)
		{
			// The given table is used as it is, including null, which the null checks in Terminal
			// and Execute allow for.
			this.Attributes = attrSeq;
		}
		
		protected internal override Context Execute(Context context)
		{
			// Results go into a fresh table, so executing never changes this sequence's own
			// values.
			Hashtable evaluated = Hashtable.Synchronized(new Hashtable());
			if (mAttributes != null)
			{
				System.Collections.IEnumerator it = mAttributes.Keys.GetEnumerator();
				while (it.MoveNext())
				{
					System.String name = (System.String) it.Current;
					if (name != null) 
					{
						evaluated[name] = (CLExpression)((CLExpression) mAttributes[name]).Evaluate(context);
					}
					else
					{
						throw new InterpreterException("Attribute name is null!");
					}
				}
			}
			// The answer is a new sequence holding the evaluated values; the original with its
			// unevaluated expressions stays as it was.
			context.Answer = new CLAttributeSeq(evaluated);
			return context;
		}

		public  override CLType TypeEvaluate(Context context)
		{
			return null;
		}

		public override System.String GetString(LangContext lang)
		{
			// Only attributes with a non-null value are printed, and the delimiter goes before
			// every one except the first; for two attributes a and b this gives a, DELIMITER, b.
			System.String ret = "";
			
			System.Collections.IEnumerator it = mAttributes.Keys.GetEnumerator();
			while (it.MoveNext())
			{
				System.String name = (System.String) it.Current;
				CLExpression value = (CLExpression) mAttributes[name];
				if (value != null)
				{
					if (!ret.Equals(""))
						ret = ret + lang.Get("DELIMITER");
					ret = ret + new CLAttribute(name, value).GetString(lang);
				}
			}
			return ret;
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			throw new EPLGenerateException("Exception during generating EPL: " + this.GetString(new LangContext("EN")) + " not supported!");
		}

		public virtual bool Compare(CLAttributeSeq exp)
		{
			bool isEqual = false;
			// The runtime types must match exactly, so a subclass instance never compares equal to
			// a base instance.
			if (exp.GetType().Equals(this.GetType()))
			{
				isEqual = true;
				if (this.mAttributes != null)
				{
					if (this.mAttributes.Count == exp.Attributes.Count)
					{
						System.Collections.IEnumerator thisIt = this.mAttributes.Values.GetEnumerator();
						System.Collections.IEnumerator thatIt = exp.Attributes.Values.GetEnumerator();
				
						// Values are paired in each table's own enumeration order and compared
						// with Equals; the keys themselves are not compared.
						while (thisIt.MoveNext() && thatIt.MoveNext() && isEqual != false)
						{
							if (!thisIt.Current.Equals(thatIt.Current))
							{
								isEqual = false;
							}
						}
					}
					else
					{
						isEqual = false;
					}
				}
				else
				{
					// A null table equals only another null table.
					isEqual = (null == exp.Attributes);
				}
			}
			return isEqual;
		}

		public virtual System.Collections.ArrayList dependencies()
		{
			// Collects the dependencies of every non-null value, adding each one only once, in the
			// order first seen.
			System.Collections.ArrayList deps = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			System.Collections.IEnumerator it = mAttributes.Values.GetEnumerator();
			while (it.MoveNext())
			{
				coach.CLKernel.CLExpression exp = (coach.CLKernel.CLExpression)it.Current;
				if (exp != null)
				{
					System.Collections.ArrayList expDeps = exp.dependencies();
					for (int j = 0; j < expDeps.Count; j++)
					{
						coach.CLKernel.Dependency dep = (coach.CLKernel.Dependency) expDeps[j];
						if (!deps.Contains(dep))
						{
							deps.Add(dep);
						}
					}
				}
			}
			return deps;
		}

		public virtual void  SetValue(CLIdentifier name, CLExpression value)
		{
			// Replaces any value already stored under this name.
			mAttributes[name.Name] = value;
		}

		public virtual CLExpression GetValue(CLIdentifier name)
		{
			// A name not in the table gives null.
			return (CLExpression) mAttributes[name.Name];
		}
	}
}
