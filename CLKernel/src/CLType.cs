/*
 * Represents a type as a name, an optional supertype name and an optional index sequence giving
 * array dimensions. Supertype chains are resolved through the context by GetSuperType, which
 * IsSuperTypeOf and GetSmallestCommonSuperType walk until they reach "Object" or a nameless type.
 * Unify merges the base names and dimensions of two types, and GenerateEPL maps names to
 * target-language type names.
 */
namespace coach.CLKernel
{
	[System.Serializable]
	public class CLType : CLExpression, System.ICloneable
	{
		// Fields and properties
		private string mName;
		virtual public string Name
		{
			get
			{
				return (mName);
			}
			set
			{
				mName = value;
			}
		}
		/// <summary>
		/// Null means no dimensions; equals treats a null sequence and a non-null one as different.
		/// </summary>
		private CLIndexSeq mIndices;
		virtual public CLIndexSeq Indices
		{
			get
			{
				return (mIndices);
			}
			set
			{
				mIndices = value;
			}
		}
		/// <summary>
		/// Only a name, and only the immediate parent; GetSuperType looks up the real parent in the
		/// context instead.
		/// </summary>
		private string mSuperType;
		virtual public string SuperType
		{
			get
			{
				return (mSuperType);
			}
			set
			{
				mSuperType = value;
			}
		}
		// Constructors
		public CLType()
			: base()
		{
		}
		public CLType(string name)
		{
			Name = name;
		}
		public CLType(string name, CLIndexSeq inds)
		{
			Name = name;
			Indices = inds;
		}
		public CLType(string name, string superType)
		{
			Name = name;
			SuperType = superType;
		}
		public CLType(string name, string superType, CLIndexSeq inds)
		{
			Name = name;
			Indices = inds;
			SuperType = superType;
		}
		/// <summary>
		/// Takes the name and supertype of baseType but replaces its indices with inds.
		/// </summary>
		public CLType(CLType baseType, CLIndexSeq inds)
		{
			this.Name = baseType.Name;
			this.Indices = inds;
			this.SuperType = baseType.SuperType;
		}
		// Methods
		protected internal override Context Execute(Context context)
		{
			// A nameless type cannot be evaluated and throws "Internal error".
			string name = Name;
			if (name != null)
			{
				try
				{
					// Evaluate Index sequence
					CLIndexSeq indSeq = null;
					if (mIndices != null)
					{
						// A non-index result fails this cast and is reported by the catch below as
						// a TypeCheckingException.
						indSeq = (CLIndexSeq) mIndices.execute(context).Answer;
					}
					// Only copy Type, no other information
					context.Answer = new CLType(name, SuperType, indSeq);
				}
				catch (System.InvalidCastException)
				{
					throw new TypeCheckingException("Indices do not evaluate to an index sequence!");
				}
			}
			else
			{
				throw new TypeCheckingException("Internal error");
			}
			return context;
		}
		public override CLType TypeEvaluate(Context context)
		{
			// Every type expression has the type "Type", whatever it names.
			return (new CLType("Type"));
		}
		public override System.Collections.ArrayList dependencies()
		{
			// An empty list is returned, never null, so callers can iterate without a check.
			// no dependencies allowed, by definition!
			return System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
		}
		
		// Specific Type methods
		public virtual CLType GetSuperType(Context context)
		{
			// The parent is found by looking the name up in the context. A CLType or
			// CLTypeDefinition found there supplies its SuperType, with this type's indices kept.
			// A name with no variable maps to "Object", and a variable without an expression
			// throws.
			if (Name != null)
			{
				// Object type
				Variable typeVar = context.Search(new CLIdentifier(Name));
				if (typeVar != null)
				{
					CLExpression typeExp = typeVar.getExpression();
					if (typeExp != null)
					{
						if (typeExp is CLType)
						{
							return new CLType(((CLType) typeExp).SuperType, mIndices);
						}
						else
						{
							if (typeExp is CLTypeDefinition)
							{
								return (new CLType(((CLTypeDefinition) typeExp).SuperType, mIndices));
							}
							else
							{
								throw new TypeCheckingException("Base type not a type!");
							}
						}
					}
					else
					{
						throw new TypeCheckingException("Type not defined!");
					}
				}
				else
				{
					// Unknown names map to the top type, so chains that walk upward end there.
					return new CLType("Object", mIndices);
				}
			}
			throw new TypeCheckingException("Internal error");
		}
		/// <summary>
		/// Walks anotherType's chain upward until it meets this type or the top. Example: if
		/// Integer's parent is Number, Number.IsSuperTypeOf(Integer) steps from Integer to Number
		/// and returns true. Indices take part in equals, so they must match too.
		/// </summary>
		public virtual bool IsSuperTypeOf(CLType anotherType, Context context)
		{
			// Even unknown types are sub-types of "Object"
			if ((Name != null) && Name.Equals("Object") && (Indices == null))
				return true;
			// Search through all types until we arrive at the "Object" type
			CLType currType = anotherType;
			while (!currType.IsTopType() && !currType.equals(this))
				currType = currType.GetSuperType(context);
			return (currType.equals(this));
		}
		/// <summary>
		/// For each ancestor of this type, starting with itself, the whole chain of aType is
		/// walked. Example with Integer and Float both under Number: lType goes Float, Number,
		/// Object, then resets to Float while rType moves to Number, and lType then reaches Number,
		/// so Number is returned.
		/// </summary>
		public virtual CLType GetSmallestCommonSuperType(CLType aType, Context context)
		{
			// Special case, Top type was specified
			if (aType == null)
				return this;
			CLType lType = aType;
			CLType rType = this;
			while (!lType.IsTopType() && !rType.IsTopType() && !lType.equals(rType))
			{
				if (context != null)
				{
					lType = lType.GetSuperType(context);
				}
				else   // context may be null on simple EPL generate types compare
				{
					// Without a context only the stored SuperType name is followed, and the new
					// type has no SuperType, so the next step gives a nameless type that counts as
					// top.
					lType = new CLType(lType.SuperType);
				}
				if ((lType != null) && (lType.IsTopType()))
				{
					lType = aType;
					if (context != null)
					{
						rType = rType.GetSuperType(context);
					}
					else
					{
						rType = new CLType(rType.SuperType);
					}
				}
			}
			// If the walk ends without a match, the result is "Object".
			if ((lType != null) && (rType != null) && lType.equals(rType))
			{
				return (lType);
			}
			else
			{
				return (new CLType("Object"));
			}
		}
		/// <summary>
		/// Same name and supertype, without dimensions.
		/// </summary>
		public virtual CLType GetTypeBase()
		{
			return new CLType(Name, SuperType);
		}
		/// <summary>
		/// Drops the first dimension on a copy of the list: Integer[3,4] becomes Integer[4], then
		/// Integer.
		/// </summary>
		public virtual CLType GetElementType()
		{
			if (mIndices != null)
			{
				System.Collections.ArrayList indices = (System.Collections.ArrayList) mIndices.Indices.Clone();
				indices.RemoveAt(0);
				if (indices.Count > 0)
				{
					CLIndexSeq dims = new CLIndexSeq(indices);
					return new CLType(Name, SuperType, dims);
				}
				else
				{
					return new CLType(Name, SuperType);
				}
			}
			else
			{
				// no element type
				return new CLType(Name, SuperType);
			}
		}
		/// <summary>
		/// A null name also counts as top; indices are ignored.
		/// </summary>
		public virtual bool IsTopType()
		{
			// Top Type??
			if (Name != null)
			{
				if (Name.Equals("Object"))
				{
					return (true);
				}
				else
				{
					return (false);
				}
			}
			else
			{
				// Top type
				return (true);
			}
		}

		// Visualization methods
		public override string GetString(LangContext lang)
		{
			// An empty index sequence prints the same as none.
			if (mIndices == null)
				return (this.Name);
			else if (mIndices.Indices.Count == 0)
				return (this.Name);
			else
				return (this.Name + lang.Get("LSQUARE") + mIndices.GetString(lang)
						+ lang.Get("RSQUARE"));
		}
		/// <summary>
		/// Without simple types, Java keeps the kernel names. NXC maps Integer to int and String to
		/// string and keeps Float and Boolean. "Type" becomes "Class" for every target. Java array
		/// types become "Array", and more than one dimension throws.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			string typeName = Name;

			if (!(set is JavaGenerateSet) || ((JavaGenerateSet) set).UseSimpleTypes)
			{
				if (mName.Equals("Integer"))
					typeName = "int";
				else if (mName.Equals("Float") && !(set is NXCGenerateSet))
					typeName = "float";
				else if (mName.Equals("Boolean") && !(set is NXCGenerateSet))
					typeName = "boolean";
				else if (mName.Equals("String") && (set is NXCGenerateSet))
					typeName = "string";

			}

			if (mName.Equals("Type"))
				typeName = "Class";

			if ((set is JavaGenerateSet) && !(mIndices == null) && !(mIndices.Indices == null)
				&& (mIndices.Indices.Count > 0))
			{
				// Object array
				if (mIndices.Indices.Count > 1)
				{
					throw new EPLGenerateException("Multi-dimensional types not supported!");
				}
				else
				{
					return (new EPLCode("Array"));
				}
			}
			else
			{
				return (new EPLCode(typeName));
			}
		}
		public override bool equals(CLExpression exp)
		{
			// result
			bool res = false;
			// A nameless type is never equal to anything.
			if (!(exp == null) && (exp is CLType) && !(Name == null))
			{
				res = Name.Equals(((CLType) exp).Name);
				if (res)
				{
					// compare indices
					if (mIndices != null && ((CLType) exp).Indices != null)
					{
						res = mIndices.Compare(((CLType) exp).Indices);
					}
					else
					{
						// When either side has no indices, they are equal only if both have none.
						res = (mIndices == ((CLType) exp).Indices);
					}
				}
			}
			return (res);
		}
		//
		// build unified type for Arrays or Sets
		// this type can evaluated progressively
		// 
		public virtual CLType Unify(CLType aType)
		{
			// unify base type!
			CLType resBaseType = this.GetTypeBase();
			// Base names are merged by UpdateBaseType. Each dimension of aType not already in the
			// list is inserted before the first one it is Smaller than, or appended at the end, so
			// an ordered list stays ordered.
			if (this.Indices != null)
			{
				// build a copy of the original
				// unify max dims
				System.Collections.ArrayList resultDims = (System.Collections.ArrayList) Indices.Indices.Clone();
				if (aType != null)
				{
					// unify base types and dimensions
					resBaseType = UpdateBaseType(resBaseType, aType.GetTypeBase());
					if (aType.Indices != null)
					{
						System.Collections.ArrayList targetDims = aType.Indices.Indices;
						for (int i = 0; i < targetDims.Count; i++)
						{
							CLIndex crtInd = (CLIndex) targetDims[i];
							// check if we had it before
							if (!resultDims.Contains(crtInd))
							{
								int j = 0;
								while (j < resultDims.Count)
								{
									if (crtInd.Smaller((CLIndex) resultDims[j]))
									{
										// add at pos j
										resultDims.Insert(j, crtInd);
										break;
									}
									j++;
								}
								if (j == resultDims.Count)
								{
									// add at the end
									resultDims.Add(crtInd);
								}
							}
						}
					}
				}
				// return result type
				return new CLType(resBaseType, new CLIndexSeq(resultDims));
			}
			else
			{
				// With no dimensions of its own, the result takes aType's indices unchanged.
				if (aType != null)
				{
					// unify just base types
					resBaseType = UpdateBaseType(resBaseType, aType.GetTypeBase());
					// no new dimensions from current type
					return new CLType(resBaseType, aType.Indices);
				}
				else
				{
					return new CLType(resBaseType, (CLIndexSeq) null);
				}
			}
		}
		
		/// <summary>
		/// Any two different base names widen to "Number", whatever they are, so Integer with Float
		/// gives Number.
		/// </summary>
		private static CLType UpdateBaseType(CLType resBaseType, CLType eltType)
		{
			CLType standardRes = resBaseType;
			// no suypertype yet
			if (eltType != null)
			{
				if (resBaseType == null)
				{
					standardRes = eltType.GetTypeBase();
				}
				else
				{
					if (!resBaseType.equals(eltType.GetTypeBase()))
					{
						standardRes = new CLType("Number");
					}
				}
			}
			return standardRes;
		}
		/// <summary>
		/// Each index is cloned separately, and the clone always has an index sequence, which is
		/// empty when the original had none.
		/// </summary>
		public override System.Object Clone()
		{
			System.Collections.ArrayList newIndList = 
				System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10));
			if (Indices != null && Indices.Indices != null)
			{
				for (int i = 0; i < Indices.Indices.Count; i++)
				{
					newIndList.Add(((CLIndex) Indices.Indices[i]).Clone());
				}
			}
			return new CLType(GetTypeBase(), new CLIndexSeq(newIndList));
		}
	}
}
