namespace coach.CLKernel
{
	using ArrayList = System.Collections.ArrayList;
	using System;
	using System.Collections;

	/// <summary>
	/// A structured value: a type name plus attribute expressions keyed by attribute name.
	/// </summary>
	[Serializable]
	public class CLObject : CLExpression, ICloneable
	{
        // Fields and properties
		// The object attributes stored as a CLAttributeSeq
		private CLAttributeSeq mAttributes;
		virtual public CLAttributeSeq Attributes
		{
			get
			{
				return (mAttributes);
			}
			set
			{
				mAttributes = value;
			}
		}
		public override bool Terminal
		{
			get
			{
				// With no attributes the object is always terminal.
				if (mAttributes != null)
				{
					return (mAttributes.Terminal);
				}
				else
				{
					return (true);
				}
			}
		}

		// constructors
		public CLObject() : base()
		{
			// mark the type as Object
			Type = new CLType("Object");
		}
		public CLObject(string aType, CLAttributeSeq seq): base()
		{
			Type = new CLType(aType);
			mAttributes = seq;
		}
		
		// methods
		protected internal override Context Execute(Context context)
		{
			// A new object is built from the evaluated attributes, so this object keeps its
			// unevaluated form.
			if (mAttributes != null)
			{
				// Evaluate attributes
				mAttributes.execute(context);
				//create a new object following evaluation of the properties
				context.Answer = new CLObject(this.Type.Name, (CLAttributeSeq) context.Answer);
			}
			else
			{
				context.Answer = this;
			}
			return (context);
		}

		//
		// Complex Type Handling
		//
		public override CLType TypeEvaluate(Context context)
		{
			// Get the Object Type
			CLType objType = Type;
			// If the type name is unbound, nothing is checked and the type is returned as is.
			Variable typeVar = context.Search(new CLIdentifier(objType.Name));
			if (typeVar != null)
			{
				//
				// We need to handle the case of the Object attribute.  If the
				// Type is Object - we allow it.
				//
				// Get the Type Definition associated with the Variable
				try
				{
					// A binding to anything other than a type definition fails this cast. The
					// catch below accepts that only when the binding is the "Object" type.
					CLTypeDefinition typeDef = (CLTypeDefinition) typeVar.getExpression();
					if (typeDef == null)
						throw new TypeCheckingException("Type has not been assigned");

					//
					// Now check the data types of the remaining object attributes
					// Check each of the members...
					//
					if (mAttributes != null)
					{
						// Only attributes that are present get checked, so missing or extra
						// attributes pass. A present value must have a subtype of the declared
						// member type; a value whose type is null is accepted.
						ArrayList members = typeDef.GetMembers(context);
						for (int i = 0; i < members.Count; i++)
						{
							CLTypeAssignment member = (CLTypeAssignment) members[i];
							string key = ((CLIdentifier) member.LeftHandSide).Name;
							CLType dataType = (CLType) member.RightHandSide;
							CLExpression exp = (CLExpression) mAttributes.Attributes[key];
							// the member/attribute pair may not exist at all
							if (!(exp == null))
							{
								CLType expType = exp.TypeEvaluate(context);
								// Check the types.  We don't check the expType element as
								// that would be evaluated in the next level of recursion
								if (!(expType == null) && !(dataType.IsSuperTypeOf(expType, context)))
									throw new TypeCheckingException("Object attribute of wrong type");
							}
						}
					}

				}
				catch(InvalidCastException)
				{
					CLExpression expr = typeVar.getExpression();
					// Object can be only complex object
					if (!expr.equals(new CLType("Object")))
						throw new TypeCheckingException("Object not of complex type!");
				}
			}
			// return the Object's Type
			return (objType);
		}

		// Visualization methods
		public override System.String GetString(LangContext lang)
		{
			if (mAttributes != null)
				return (Type.GetString(lang) + lang.Get("LCURLY") + mAttributes.GetString(lang) + lang.Get("RCURLY"));
			else
				return (Type.GetString(lang) + lang.Get("LCURLY") + lang.Get("RCURLY"));
		}
		/// <summary>
		/// Constructor arguments follow the member order of the type definition, not the attribute
		/// order. Java produces "new T(args)", NXC produces "T_c(args)", and other targets return
		/// null.
		/// </summary>
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
            string aType = Type.Name;
			// get all members of aType
			Context typeContext = file.TypeContext;
			Variable typeVar = typeContext.Search(new CLIdentifier(aType));
			string operands = "";
			if (typeVar != null)
			{
				CLTypeDefinition typeDef = (CLTypeDefinition) typeVar.getExpression();
				if (typeDef != null)
				{
					Hashtable vals = (mAttributes != null) ? mAttributes.Attributes : new Hashtable();
					ArrayList members = typeDef.GetMembers(typeContext);
					if (members != null)
					{
						// go through all attributes and generate the parameter list for the constructor
						// following the order of attribute definitions
						for (int i = 0; i < members.Count; i++)
						{
							CLTypeAssignment member = (CLTypeAssignment) members[i];
							string key = ((CLIdentifier) member.LeftHandSide).Name;
							string memberTypeCode = ((CLType) member.RightHandSide).GenerateEPL(set, file, cls, code).Code;
							// lookup expression
							CLExpression exp = (CLExpression) vals[key];
							if (!(exp == null))
							{
								operands += exp.GenerateEPL(set, file, cls, code).Code;
							}
							else
							{
								// EPLGeneration: need to initialize the attribute
								string defaultValue = "null";
								// Default literals exist only for simple target types. Anything
								// else, including Java object types, gets null. Example: members
								// x:Integer and y with only y given produce "0," followed by y's
								// code.
								if (!(set is JavaGenerateSet) || ((JavaGenerateSet) set).UseSimpleTypes)
								{
									if (memberTypeCode.Equals("int"))
										defaultValue = "0";
									else if (memberTypeCode.Equals("float"))
										defaultValue = "0.0f";
									else if (memberTypeCode.Equals("boolean"))
										defaultValue = "false";
									else if (memberTypeCode.Equals("string"))
										defaultValue = "\"\"";
								}
								operands += defaultValue;
							}
							// A comma goes between operands, with none after the last.
							if (i < members.Count - 1)
							{
								operands += ",";
							}
						}
					}
				}
			}
			if (set is JavaGenerateSet)
				return (new EPLCode("new " + Type.GenerateEPL(set, file, cls, code).Code + "(" + operands + ")"));
			else if (set is NXCGenerateSet)
				return (new EPLCode(Type.GenerateEPL(set, file, cls, code).Code + "_c(" + operands + ")"));
			else
				return null;
		}
		public virtual void  SetAttribute(CLIdentifier attrName, CLExpression exp)
		{
			if (mAttributes == null)
			{
				// The attribute sequence is created on the first set.
				mAttributes = new CLAttributeSeq();
			}
			mAttributes.SetValue (attrName, exp);
		}
		public virtual CLExpression  SelectAttribute(CLIdentifier attrName)
		{
			// Null comes back both for an unknown attribute and when there are no attributes at
			// all.
			if (mAttributes != null)
			{
				return (mAttributes.GetValue(attrName));
			}
			else
			{
				return (null);
			}
		}
		/// <summary>
		/// The object's type must be a subtype of the target. The result has exactly the target's
		/// members, with values copied by name and absent ones left null. A target bound to a
		/// non-definition is allowed only for "Object", which yields an empty object. Type-check
		/// failures are reported as cast errors.
		/// </summary>
		public override CLExpression Cast(CLType aType, Context context)
		{
			try
			{
				CLType objType = this.TypeEvaluate(context);
				if (!(objType == null) && !aType.IsSuperTypeOf(objType, context))
				{
					throw new TypeCastException("Cast not possible!");
				}
				try
				{
					Variable typeVar = context.Search(new CLIdentifier(aType.Name));
					if (typeVar == null)
					{
						throw new TypeCastException("Cannot cast to unknown type!");
					}
					CLTypeDefinition typeDef = (CLTypeDefinition) typeVar.getExpression();
					// 1. get param list from old values struct
					Hashtable vals = (mAttributes != null) ? mAttributes.Attributes : new Hashtable();
					// 2. create new keyset for the CLAttributeSeq based on the type we're casting to
					Hashtable attributes = System.Collections.Hashtable.Synchronized(new System.Collections.Hashtable());
					ArrayList members = typeDef.GetMembers(context);
					for (int i = 0; i < members.Count; i++)
					{
						string key = ((CLIdentifier) ((CLTypeAssignment) members[i]).LeftHandSide).Name;
						CLExpression match = (CLExpression) vals[key]; // may be null if it's an inherited attribute
						attributes[key] = match;
					}
					return new CLObject(aType.Name, new CLAttributeSeq(attributes));
				}
				catch (InvalidCastException)
				{
					if (!aType.equals(new CLType("Object")))
						throw new TypeCastException("Object can only be casted to complex type!");
					else
					{
						// create empty Object
						return new CLObject("Object",  new CLAttributeSeq());
					}
				}
				catch (KernelException)
				{
					throw new TypeCastException("Cast type cannot be evaluated!");
				}
			}
			catch (TypeCheckingException)
			{
				throw new TypeCastException("Type evaluation error!");
			}
		}
		public override bool equals(CLExpression exp)
		{
			return (exp.Equals(this));
		}
		public override ArrayList dependencies()
		{
			if (mAttributes != null)
			{
				return mAttributes.dependencies();
			}
			else
			{
				return (System.Collections.ArrayList.Synchronized(new System.Collections.ArrayList(10)));
			}
		}

		// Clonable implementation
		public override System.Object Clone()
		{
			// Hashtable.Clone is shallow, so the attribute expressions stay shared with the
			// original. The cloned type is used only for its name.
			CLObject res = new CLObject();
			CLType rtype = Type;
			CLType objType = new CLType("Object");
			if (rtype != null)
			{
				objType = (CLType) rtype.Clone();
			}
			if (mAttributes != null && mAttributes.Attributes != null)
			{
				res = new CLObject(objType.Name, new CLAttributeSeq((Hashtable) mAttributes.Attributes.Clone()));
			}
			else
			{
				res = new CLObject(objType.Name, null);
			}
			return res;
		}
	}
}
