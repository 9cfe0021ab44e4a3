namespace coach.CLKernel
{
	using System;
	using System.Collections;
	using System.Text;
	
	/// <summary> A constant aggregate.  It is a container for values (external memory) of any
	/// type, number or other.
	/// </summary>
	[Serializable]
	public class CLAggregate:CLExpression, System.ICloneable
	{
		/// <summary>
		/// An aggregate with no sequence counts as terminal.
		/// </summary>
		override public bool Terminal
		{
			get
			{
				return mSequence == null || mSequence.Terminal; 
			}
			
		}
		
		virtual public CLExpressionSeq Sequence
		{
			get
			{
				return mSequence;
			}
			
			set
			{
				mSequence = value;
			}
			
		}
		/// <summary> the expression sequence for the <code>CLArray</code> constant</summary>
		private CLExpressionSeq mSequence = new CLExpressionSeq();
		
		
		/// <summary> Default constructor.
		/// </summary>
		public CLAggregate()
		{
		}
		
		/// <summary> Standard constructor.
		/// </summary>
		public CLAggregate(CLExpressionSeq expSeq)
		{
			mSequence = expSeq;
		}
		
		/// <summary> Execute the constant aggregate value in a given context.
		/// 
		/// </summary>
		/// <param name="context"> the context in which to execute the aggregate constant
		/// </param>
		/// <returns> a new context with the constant aggregate
		/// </returns>
		/// <exception cref="coach.CLKernel.InterpreterException"> </exception>
		protected internal override Context Execute(Context context)
		{
			// A null sequence is answered with this object itself, untyped and unevaluated.
			if (mSequence != null)
			{
				// The elements are evaluated first. If the result is not a CLExpressionSeq, the
				// cast below fails and is reported as an InterpreterException.
				CLElement res = mSequence.execute(context).Answer;
				
				try
				{
					/* optimize:
					* remove tailing null objects, because
					* a[1]={"A",3.5,null} and a[1]={"A",3.5} are the same.
					*/
					CLExpressionSeq list = (CLExpressionSeq) res;
					
					if (list != null && list.Expressions != null)
					{
						ArrayList elements = list.Expressions;
						// This walks back from the end and stops at the first non-null, so only
						// trailing nulls go; {null,"A",null} becomes {null,"A"}. The evaluated
						// list is changed in place.
						for (int i = elements.Count - 1; i >= 0; i--)
						{
							if (new CLNull().equals((CLExpression) elements[i]))
							{
								elements.RemoveAt(i);
							}
							else
							{
								break;
							};
						}
					}
					CLAggregate aggr = new CLAggregate(list);
					// The type comes from this literal and is cached on it, not recomputed from
					// the trimmed result.
					aggr.Type = TypeEvaluate(context);
					
					context.Answer = aggr;
				}
				catch (System.InvalidCastException e)
				{
					throw new InterpreterException(e, res.GetString(new LangContext("EN")) + " is not a CLExpressionSeq");
				}
			}
			else
			{
				context.Answer = this;
			}
			
			return context;
		}
		
		override public CLType TypeEvaluate(Context context)
		{
			// A cached type is reused. ComputeType gives null for an empty aggregate, so that case
			// is recomputed on every call.
			CLType type = Type;
			if (type == null)
			{
				type = ComputeType(context);
				Type = type;
			}
			
			return type;
		}
		
		public override string GetString(LangContext lang)
		{
			string res = lang.Get("LCURLY");
			
			if (mSequence != null)
			{
				res = res + mSequence.GetString(lang);
			}
			
			res = res + lang.Get("RCURLY");
			
			return res;
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			try
			{
				string init = "{";
				
				if (mSequence != null && mSequence.Expressions != null)
				{
					ArrayList expressions = mSequence.Expressions;
					
					for (int i = 0; i < expressions.Count; i++)
					{
						// Every element must be a CLValue; anything else ends in the
						// EPLGenerateException below.
						init += ((CLValue)expressions[i]).GenerateEPL(set, file, cls, code).Code;
						
						if (i < expressions.Count - 1)
						{
							init += ",";
						}
					}
				}
				
				init += "}";
				
				// For Java the array is stored as a class constant of the base type plus "[]" and
				// wrapped in new Array(...). For NXC it becomes a file-level constant, and RCX
				// targets raise an exception. Any other generator gets null.
				if (set is JavaGenerateSet)
				{
					String typename = Type.GetTypeBase().GenerateEPL(set, file, cls, code).Code + "[]";
					String varname = ((JavaClass) cls).addConstArray(typename, init);
					return new EPLCode("new Array(" + varname + ")");
				}
				else if (set is NXCGenerateSet)
				{
					if (((NXCGenerateSet) set).InterfaceType != NXCGenerateSet.LEGO_TYPE_RCX)
					{
						String typename = Type.GetTypeBase().Name;
						String varname = ((NXCFile) file).addConstArray(typename, init);
						return new EPLCode(varname);
					}
					else
					{
						throw new EPLGenerateException("The RCX does not support arrays.");
					};
				}
				else
				{
					return null;
				}
				
			}
			catch (InvalidCastException)
			{
				throw new EPLGenerateException("Constant arrays can only contain value expressions");
			}
		}
		
		/// <summary> Selects an element from the constant array with an
		/// selection expression sequence which is of type 
		/// CLAggregate. Elements can be accessed recursively.
		/// (value[1][3][4])
		/// </summary>
		/// <param name="selSeq">the selection values (indices)
		/// </param>
		/// <returns> selected element if found, if not null.
		/// </returns>
		public virtual CLExpression SelectItem(CLExpressionSeq selSeq)
		{
			lock (this)
			{
				CLExpression result = null;
				int selindex = 0;
				
				if (mSequence != null)
				{
					try
					{
						// Indices are 1-based, so index 1 selects element 0. A non-integer index,
						// an out-of-range index or any other exception gives null.
						selindex = BigInteger.ToInt32(((CLIntegerLiteral) selSeq.Expressions[0]).Integer) - 1;
						result = (CLExpression) mSequence.Expressions[selindex];
						
						/* check if there is a selection sequence left */
						if (result != null && selSeq.Expressions.Count > 1)
						{
							CLExpressionSeq restselSeq = new CLExpressionSeq(selSeq);
							
							/* remove the index number */
							restselSeq.Expressions.RemoveAt(0);
							
							// With the first index consumed, the rest applies to the nested
							// element. If that element is not a CLAggregate, the result is null.
							result = ((CLAggregate) result).SelectItem(restselSeq);
						}
					}
					catch (System.InvalidCastException)
					{
						result = null;
					}
					catch (System.Exception)
					{
						result = null;
					}
				}
				
				return result;
			}
		}
		
		/// <summary> Sets an element in the constant array with an
		/// selection expression sequence which is of type 
		/// CLAggregate. Elements can be accessed recursively.
		/// (value[1][3][4]) accesses the fourth element of the
		/// sequence in the third element of the sequence in the
		/// first element.
		/// 
		/// </summary>
		/// <param name="selSeq">the selection values (indices)
		/// </param>
		/// <param name="exp">expression to replace the selected cell.
		/// </param>
		/// <param name="context">execution context needed to recalculate the type if
		/// a new element is introduced.
		/// </param>
		/// <exception cref="coach.CLKernel.InterpreterException"> </exception>
		public virtual void SetAt(CLExpressionSeq selSeq, CLExpression exp, Context context)
		{
			lock (this)
			{
				/* first get the sequence */
				if (mSequence == null)
				{
					mSequence = new CLExpressionSeq();
				}
				ArrayList elements = mSequence.Expressions;
				
				// A copy of the selection list is used, so removing consumed indices does not
				// alter selSeq's own list.
				ArrayList restsel = (ArrayList) selSeq.Expressions.Clone();
				
				if (elements != null && restsel != null)
				{
					CLExpression part = (CLExpression) restsel[0];
					
					if (part != null)
					{
						try
						{
							int index = BigInteger.ToInt32(((CLIntegerLiteral) part).Integer);
							if (index < 1)
								throw new InterpreterException("Index " + index + " is out of range!");
							
							if (restsel.Count > 1)
							{
								/* _ONE_ of the replacing indices is empty
								* -> move to the next selection expression and
								* introduce a new sequence for it.
								*/
								CLAggregate arr = null;
								
								// An element already at this position is reused and must be a
								// CLAggregate.
								if (elements.Count >= index)
								{
									arr = (CLAggregate) elements[index - 1];
								}
								else
								{
									arr = new CLAggregate();
									
									/* introduce a new one */
									int oldcap = elements.Count;
									// The gap between the old end and the new index is filled with
									// empty aggregates. With 2 elements and index 5, positions 3
									// and 4 become empty aggregates and position 5 holds arr.
									SupportClass.SetCapacity(elements, index);
									for (int i = (oldcap); i < (index - 1); i++)
									{
										elements[i] = new CLAggregate();
									}
									elements[index - 1] = arr;
								}
								
								CLExpressionSeq aggsel = new CLExpressionSeq(restsel);
								
								/* remove this index */
								aggsel.Expressions.RemoveAt(0);
								
								// The nested aggregate recomputes its own type. On this path this
								// aggregate's Type is left unchanged.
								arr.SetAt(aggsel, exp, context);
							}
							else
							{
								/* place the expression */
								if (restsel.Count > 0)
								{
									/* create all the nulls before in the
									* in the replacing array if the index is
									* greater than the size of the replacing array.
									*/
									if (elements.Count < index)
									{
										// At the last level the gap is filled with CLNull. With 1
										// element and index 4, positions 2 and 3 become CLNull.
										int oldcap = elements.Count;
										SupportClass.SetCapacity(elements, index);
										for (int i = (oldcap); i < (index - 1); i++)
										{
											elements[i] = new CLNull();
										}
									}
									
									elements[index - 1] = exp;
									
									/* optimize:
									* remove tailing null objects, because
									* a[1]={"A",3.5,null} and a[1]={"A",3.5} are the same.
									*/
									for (int i = (elements.Count - 1); i >= 0; i--)
									{
										// Storing a null as the last element therefore shrinks the
										// array instead of keeping a trailing null.
										if (new CLNull().equals((CLExpression) elements[i]))
										{
											elements.RemoveAt(i);
										}
										else
										{
											break;
										};
									}
									
									/* recalculate the type because the value was changed */
									try
									{
										// The type is recomputed after each leaf change. Elements
										// with no common type raise a TypeCheckingException, which
										// is reported as "Wrong type of element".
										Type = ComputeType(context);
									}
									catch (coach.CLKernel.TypeCheckingException tce)
									{
										throw new InterpreterException(tce, "Wrong type of element");
									}
								}
								else
								{
									throw new InterpreterException("Empty selection sequence!");
								}
							}
						}
						catch (System.InvalidCastException)
						{
							// A non-integer index ends up here.
							throw new InterpreterException("Selection sequence contains empty elements!");
						}
					}
				}
			}
		}
		
		/// <summary> Checks for equality w.r.t. an expression..
		/// 
		/// </summary>
		/// <param name="exp"> comparison expression. 
		/// </param>
		/// <returns> true if contents of sequence are equal.
		/// </returns>
		public override bool equals(CLExpression exp)
		{
			bool result = false;
			
			// Only objects of exactly the same runtime type can be equal. Elements are then
			// compared with CLExpressionSeq.Compare.
			if (exp.GetType().Equals(GetType()))
			{
				result = mSequence.Compare(((CLAggregate) exp).Sequence);
			}
			
			return result;
		}
		
		
		public override System.Collections.ArrayList dependencies()
		{
			if (mSequence != null)
			{
				return mSequence.dependencies();
			}
			else
			{
				return System.Collections.ArrayList.Synchronized(new ArrayList(10));
			}
		}
		
		/// <summary> Cast to another type.
		/// </summary>
		/// <throws>  TypeCastException if the requested type cannot be casted in this one </throws>
		/// <param name="aType"> </param>
		/// <param name="context"> </param>
		/// <returns> </returns>
		public override CLExpression Cast(CLType aType, Context context)
		{
			// The target type needs at least one index. Each element is cast to the same base with
			// the first index removed, so Float[3][2] casts its elements to Float[2], and a single
			// index leaves scalar elements.
			CLType typebase = aType.GetTypeBase();
			
			CLIndexSeq indices = aType.Indices;
			if (indices == null)
			{
				throw new TypeCastException("Aggregate can be casted to rank > 0 type only");
			}
			
			/* cut of the first index in the given indexseq */
			ArrayList indlist = indices.Indices;
			int indlistlength = indlist.Count;
			ArrayList remainingIndices = (ArrayList) indlist.Clone();
			if (indlistlength > 0)
			{
				remainingIndices.RemoveAt(0);
			}
			else
			{
				throw new TypeCastException("Aggregate can be casted to rank > 0 type only");
			}
			indlistlength--;
			
			CLIndexSeq inds = null;
			
			/* construct the new index sequence from the remaining indices */
			if (indlistlength > 0)
			{
				inds = new CLIndexSeq(remainingIndices);
			}
			
			/* contruct new type for the expressions in the embedded array */
			CLType elementType = new CLType(typebase, inds);
			
			/* create the casted expression list that will be embedded */
			ArrayList castElements = ArrayList.Synchronized(new ArrayList(10));
			
			if (mSequence != null && mSequence.Expressions != null)
			{
				for (int i = 0; i < mSequence.Expressions.Count; i++)
				{
					castElements.Add(((CLExpression) mSequence.Expressions[i]).Cast(elementType, context));
				}
			}
			
			/* create an embedded constant array for the values */
			CLAggregate embeddedArray = new CLAggregate(new CLExpressionSeq(castElements));
			
			// The result carries aType as given, not a type computed from its elements.
			embeddedArray.Type = aType;
			
			return embeddedArray;
		}
		
		/// <summary> Compute the type of the array out of computing the type of all its elements.
		/// </summary>
		/// <param name="context"></param>
		/// <returns></returns>
		protected internal virtual CLType ComputeType(Context context)
		{
			// A null or empty sequence falls through to return null. The base type is the first
			// non-null element type, widened step by step with each later element type.
			CLType commonType = new CLType("Object");
			
			if (mSequence != null && mSequence.Expressions != null && mSequence.Expressions.Count != 0)
			{
				ArrayList types = ArrayList.Synchronized(new ArrayList(10));
				mSequence.TypeEvaluate(context, types);
				
				if (types.Count > 0)
				{
					int i = 0;
					
					do 
					{
						commonType = (CLType) types[i];
						i++;
					}
					while (commonType == null && i < types.Count);
					
					if (commonType == null)
					{
						commonType = new CLType("Object");
					}
					
					for (; i < types.Count; i++)
					{
						CLType elementType = (CLType) (types[i]);
						commonType = commonType.GetSmallestCommonSuperType(elementType, context);
					}
				}
				
				CLIndexSeq commonIndices = commonType.Indices;
				ArrayList resultIndices = ArrayList.Synchronized(new ArrayList(10));
				CLIndexSeq indseq = null;
				CLType selftype = Type;
				
				if (selftype != null && selftype.Indices != null)
				{
					indseq = selftype.Indices;
				}
				
				// When the elements already have indices, those are kept and one more index is
				// appended after them.
				if (commonIndices != null && commonIndices.Indices != null)
				{
					ArrayList commonIndexList = commonIndices.Indices;
					long lastLength = 0;
					for (int i = 0; i < commonIndexList.Count; i++)
					{
						CLIndex ind = (CLIndex) commonIndexList[i];
						if (ind != null)
						{
							CLIntegerLiteral indexnr = ind.IndexNumber;
							if (indexnr != null)
							{
								lastLength = BigInteger.ToInt64(indexnr.Integer);
								long indexLength = lastLength;
								resultIndices.Add(new CLIndex(ref indexLength));
							}
							else
							{
								resultIndices.Add(ind);
							}
						}
					}
					long nextLength = lastLength + 1;
					resultIndices.Add(new CLIndex(ref nextLength));
					
					return new CLType(commonType.Name, new CLIndexSeq(resultIndices));
				}
				else
				{
					// When the elements are scalars, this aggregate's own index sequence is cloned
					// if it has one. Otherwise a single index of length 1 is used, whatever the
					// element count.
					if (indseq != null)
					{
						/* use the original */
						return new CLType(commonType.Name, (CLIndexSeq) indseq.Clone());
					}
					else
					{
						long singleLength = 1;
						return new CLType(commonType.Name, new CLIndexSeq(new CLIndex(ref singleLength)));
					}
				}
			}
			
			return null;
		}
		
		/// <summary> Returns a deep copy of the object.
		/// 
		/// </summary>
		/// <returns> deep copy
		/// </returns>
		public override System.Object Clone()
		{
			// Null elements stay null in the copy, and the type is cloned separately.
			CLAggregate arr = new CLAggregate((CLExpressionSeq) null);
			
			if (mSequence != null && mSequence.Expressions != null)
			{
				
				ArrayList newseq = ArrayList.Synchronized(new ArrayList(10));
				SupportClass.SetCapacity(newseq, mSequence.Expressions.Count);
				for (int i = 0; i < mSequence.Expressions.Count; i++)
				{
					CLExpression el = (CLExpression) mSequence.Expressions[i];
					if (el != null)
					{
						newseq[i] = el.Clone();
					}
				}
				
				arr = new CLAggregate(new CLExpressionSeq(newseq));
			}
			
			CLType ct = Type;
			if (ct != null)
			{
				arr.Type = (CLType) ct.Clone();
			}
			
			return arr;
		}
	}
}
