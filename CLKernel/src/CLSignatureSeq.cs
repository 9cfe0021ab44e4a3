/*
 * Holds an ordered list of signatures and acts as a type built from them. Execute runs each
 * signature and gathers the results into a new sequence, so the stored list is not changed.
 * Equality compares the signatures one by one in order. The type queries GetSuperType,
 * IsSuperTypeOf and IsTopType look only at the first signature, so they need at least one to be
 * present. The constructor that extends a sequence shares its list.
 */
using System;
using System.Collections;
using System.Text;

namespace coach.CLKernel
{
	/// <summary>
	/// A sequence of signatures.
	/// 
	/// <signature> ::= <identifier>
	///             ||  <identifier>=<identifier>
	///             ||  <identifier>:<type>
	///             ||  <identifier>:<type>=<expression>
	///             ||  <identifier>[:<type>]( keyword_reserved=<expression> )
	/// 
	/// <signatureSeq> ::= {<signature>}
	/// </summary>
	
	[System.Serializable]
	public class CLSignatureSeq : CLType
	{
		virtual public ArrayList Signatures
		{
			get
			{
				return mSignatures;
			}
			
			set
			{
				mSignatures = value;
			}
			
		}
		/// <summary>
		/// Synchronized so that adds from several threads do not corrupt the list.
		/// </summary>
		private ArrayList mSignatures = ArrayList.Synchronized(new ArrayList(10));
		
		/// <summary> Create an empty signature sequence.
		/// </summary>
		public CLSignatureSeq()
		{
			
		}
		
		/// <summary> Create a signature sequence from an existing one by adding a signature.
		/// Doesn't copy.
		/// </summary>
		public CLSignatureSeq(CLSignatureSeq sigSeq, CLSignature sig)
		{
			if (sigSeq != null)
			{
				// The list is shared, not copied, so the signature added below also appears in
				// sigSeq.
				mSignatures = sigSeq.Signatures;
			}
			else
			{
				mSignatures = ArrayList.Synchronized(new ArrayList(10));
			}
			if (sig != null) 
			{
				mSignatures.Add(sig);
			}
		}
		
		/// <summary> Create a signature sequence holding a single signature.
		/// </summary>
		public CLSignatureSeq(CLSignature sig)
		{
			mSignatures = ArrayList.Synchronized(new ArrayList(10));
			if (sig != null) 
			{
				mSignatures.Add(sig);
			}
		}
		
		/// <summary> Create a signature sequence from a vector of Signatures.
		/// </summary>
		public CLSignatureSeq(System.Collections.ArrayList sigVec)
		{
			// The given list is used as it is; a null list is allowed here, and equals handles it.
			mSignatures = sigVec;
		}
		
		protected internal override Context Execute(Context context)
		{
			System.Collections.IEnumerator it = mSignatures.GetEnumerator();
			CLSignatureSeq sigs = new CLSignatureSeq();
			
			// An empty sequence is rejected before the loop, so the do-while below always has a
			// current element.
			if (!it.MoveNext())
				throw new InterpreterException("Signature sequence cannot be empty!");
			do 
			{
				CLSignature s = (CLSignature) (it.Current);
				s.execute(context);
				// Each signature leaves its result in context.Answer, and that result, not the
				// original signature, goes into the new sequence.
				sigs.Signatures.Add((CLSignature) context.Answer);
			}
			while (it.MoveNext());
			
			context.Answer = sigs;
			return context;
		}

		public override System.String GetString(LangContext lang)
		{
			System.String ret = "";
			
			// Brackets are added only for two or more signatures: a single signature prints bare,
			// while two print as LSQUARE, first, DELIMITER, second, RSQUARE.
			if (mSignatures.Count > 1)
			{
				ret = ret + lang.Get("LSQUARE");
			}
			
			for (int i = 0; i < mSignatures.Count; i++)
			{
				ret = ret + ((CLSignature) mSignatures[i]).GetString(lang);
				if (i < mSignatures.Count - 1)
				{
					ret = ret + lang.Get("DELIMITER");
				}
			}
			if (mSignatures.Count > 1)
			{
				ret = ret + lang.Get("RSQUARE");
			}
			return ret;
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			throw new EPLGenerateException("Exception during generating EPL: " + this.GetString(new LangContext("EN")) + " not supported!");
		}

		public virtual bool equals(CLSignatureSeq sigSeq)
		{
			// Signatures are matched by position with CLSignature.Compare, so the same signatures
			// in a different order are not equal.
			bool isEqual = true;		
			if (this.mSignatures != null)
			{			
				if (this.mSignatures.Count == sigSeq.Signatures.Count)
				{
					IEnumerator thisIt = this.mSignatures.GetEnumerator();
					IEnumerator thatIt = sigSeq.Signatures.GetEnumerator();
				
					while (thisIt.MoveNext() && thatIt.MoveNext() && isEqual != false)
					{
						if (!((CLSignature) thisIt.Current).Compare((CLSignature) thatIt.Current))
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
				// A null list equals only another null list.
				isEqual = (null == sigSeq.Signatures);
			}
			return isEqual;
		}

		public override System.Collections.ArrayList dependencies()
		{
			System.Collections.ArrayList deps = System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			// Each signature is treated as an expression, and its dependencies are merged without
			// duplicates.
			for (int i = 0; i < Signatures.Count; i++)
			{
				coach.CLKernel.CLExpression exp = (coach.CLKernel.CLExpression)Signatures[i];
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

		public override CLType GetSuperType(Context context)
		{
			// The supertype is a one-element sequence built from the first signature's supertype;
			// any others are left out.
			CLSignature sig = (CLSignature) mSignatures[0];
			return new CLSignatureSeq((CLSignature) sig.GetSuperType(context));
		}

		public override bool IsSuperTypeOf(CLType anotherType, Context context)
		{
			if (anotherType is CLSignatureSeq)
			{
				// Only the first signature of each sequence is compared; a type that is not a
				// signature sequence is never a subtype.
				CLSignature sig = (CLSignature) Signatures[0];
				CLSignature anotherSig = (CLSignature) ((CLSignatureSeq) anotherType).Signatures[0];
				if (!sig.IsSuperTypeOf(anotherSig, context))
					return false;
				else
					return true;
			}
			else
				return false;
		}

		public override bool IsTopType()
		{
			return ((CLSignature) mSignatures[0]).IsTopType();

		}
		
		public override CLType GetTypeBase()
		{
			// The sequence is its own type base.
			return this;
		}
	}
}
