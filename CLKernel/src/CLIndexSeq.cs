/*
 * Holds an ordered list of CLIndex items; it evaluates them into a new sequence of their answers,
 * renders them joined by the language's delimiter, and compares, clones and gathers dependencies.
 * Execute and TypeEvaluate pass the same context to each index in list order.
 */
using System;


namespace coach.CLKernel
{

	/// <summary>
	/// Summary description for CLIndexSeq.
	/// </summary>
	[Serializable]
	public class CLIndexSeq : CLElement, System.ICloneable
	{
		/// <summary>Accessor method for mIndices</summary>
		public virtual System.Collections.ArrayList Indices
		{
			get {return mIndices;}
			set {mIndices = value;	}
		}

		private System.Collections.ArrayList mIndices = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

		/// <summary>Constructor</summary>
		public CLIndexSeq()
		{
		}

		/// <summary>Constructor</summary>
		public CLIndexSeq(CLIndexSeq indexSeq, CLIndex index)
		{
			if (indexSeq != null)
			{
				// The list is taken by reference, so this sequence and indexSeq share it, and the
				// index added below also appears in indexSeq.
				mIndices  = indexSeq.Indices;
			}
			else
			{
                mIndices = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			}

			// A null index is skipped and the list is left unchanged.
			if (index != null)
			{	
				mIndices.Add(index);
			}
		}

		/// <summary>Constructor</summary>
		public CLIndexSeq(CLIndex index)
		{
            mIndices = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));

			if (index != null)
			{
				mIndices.Add(index);
			}
		}

		/// <summary>Constructor</summary>
		public CLIndexSeq(System.Collections.ArrayList indexVec)
		{
			// The given list is used as it is, without copying.
			mIndices = indexVec;
		}
		/// <summary>
		/// Sets the execution context with the current expression as input.
		/// </summary>
		/// <param name="context">The Context input.</param>
		/// <returns>The modified Context.</returns>
		protected internal override Context Execute(Context context)
		{
			System.Collections.IEnumerator it = mIndices.GetEnumerator();
			System.Collections.ArrayList newVec =  System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			// An empty sequence is rejected before any index runs.
			if (mIndices.Count == 0)
			{
				throw new InterpreterException("Index sequence cannot be empty!");
			}

			// Each index leaves its value in context.Answer, and the values are collected in
			// order. The final Answer is a new sequence of them, which replaces the last index's
			// value.
			while (it.MoveNext())
			{
				((CLIndex)it.Current).execute(context);
				newVec.Add(context.Answer);
			}
			context.Answer = new CLIndexSeq(newVec);
			return context;
		}

		public override CLType TypeEvaluate (Context context) 
		{
			for(int i=0; i<mIndices.Count; i++)
			{
				((CLIndex)mIndices[i]).TypeEvaluate(context);
			}
			return null;
		}


		/// <summary>
		/// Computes the string representation of an index sequence.
		/// </summary>
		/// <returns>The string representation of an index sequence e.g. 1,2,3,4</returns>
		public override String GetString (LangContext lang) 
		{
			// Indices are joined with the language's delimiter, with none after the last, so a, b,
			// c gives a, delimiter, b, delimiter, c, and an empty list gives the empty string.
			String indexStr = "";
			for (int i = 0; i < mIndices.Count; i++) 
			{
				indexStr += ((CLIndex)mIndices[i]).GetString(lang);
				if(i < mIndices.Count-1)
				{
					indexStr += lang.Get("DELIMITER");
				}
			}
			return indexStr;
		}

		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			// Index sequences cannot be turned into target code, so this always throws and names
			// the sequence in English.
			throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
		}

		public virtual bool Compare(CLIndexSeq indseq)
		{
			bool isEqual = true;
			// Two sequences match only when both lists are null, or when both have the same count
			// and each pair at the same position compares equal. The loop stops at the first
			// mismatch.
			if(mIndices!=null)
			{
				if(mIndices.Count==indseq.Indices.Count)
				{
					System.Collections.IEnumerator myIt = mIndices.GetEnumerator();
					System.Collections.IEnumerator hisIt = indseq.Indices.GetEnumerator();
					while(myIt.MoveNext() && hisIt.MoveNext() && isEqual!=false)
					{
						if(!((CLIndex)myIt.Current).Compare((CLIndex)hisIt.Current))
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
				isEqual = (null==indseq.Indices);
			}
			return isEqual;
		}

		/// <summary>
		/// This method returns the list of elements that the index set 
		/// depends upon 
		/// </summary>
		/// <returns> a vector of dependencies </returns>
		public virtual System.Collections.ArrayList dependencies()
		{

            // Dependencies of every non-null index are merged in order, and each is added once, as
            // judged by Contains.
            System.Collections.ArrayList result = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));


			for(int i=0; i< Indices.Count; i++)
			{
				CLIndex index = (CLIndex) Indices[i];
				if(index != null)
				{
					System.Collections.ArrayList indexDeps = index.dependencies();
					for(int j=0; j<indexDeps.Count;j++)
					{
						Dependency dep = (Dependency) indexDeps[j];
						if(!result.Contains(dep))
							result.Add(dep);
					}
				}
			}
			return result;

		}
		public virtual Object Clone() 
		{
            // Each index is cloned, so the copy shares neither the list nor any CLIndex object
            // with this sequence.
            System.Collections.ArrayList newVec = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			for (int i = 0; i < mIndices.Count; i++) 
			{
				newVec.Add( ((CLIndex)mIndices[i]).Clone() );
			}
			return new CLIndexSeq(newVec);
		}
	}
}
