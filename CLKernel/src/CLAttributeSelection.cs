/*
 * Represents selecting a named attribute from whatever a parent reference evaluates to. Execute
 * first evaluates the parent. If the result is a CLObject holding the attribute, the answer is
 * that attribute's expression. Otherwise the answer stays symbolic as a selection. TypeEvaluate
 * resolves the parent's type name to a type definition in the context and returns the declared
 * type of the member whose name matches. GetString and GenerateEPL both render the parent, a dot,
 * then the attribute name.
 */
using System;
using System.Collections;

namespace coach.CLKernel
{
	[Serializable]
	public class CLAttributeSelection:CLSelection
	{
		public virtual CLIdentifier AttrName
		{
			set
			{
				mAttrName = value;
			}
			
			get
			{
				return mAttrName;
			}
			
		}
		private CLIdentifier mAttrName = new CLIdentifier();

		public CLAttributeSelection() : base()
		{
		}
		
		/// <summary>
		/// The attribute name string is wrapped in a fresh identifier; the parent is stored through
		/// the Parent property.
		/// </summary>
		public CLAttributeSelection(CLObjectReference objRef, System.String attrName) : base()
		{
			Parent = objRef;
			mAttrName = new CLIdentifier(attrName);
		}
		
		protected internal override Context Execute(Context context)
		{
			Context parentContext = Parent.execute(context);
			CLElement parentValue = parentContext.Answer;
			// is the answer an object?
			if (parentValue is CLObject)
			{
				CLObject obj = (CLObject) parentValue;
				CLExpression rhs = obj.SelectAttribute(mAttrName);
				// does the attribute exist in the object?
				if (rhs != null)
				{
					parentContext.Answer = rhs;
				}
				else
				{
					// The object has no such attribute, so this selection itself becomes the
					// answer and stays unevaluated.
					parentContext.Answer = this;
				}
			}
			else
			{
				// The parent did not evaluate to an object, so the selection is rebuilt over the
				// evaluated parent value, keeping the result symbolic.
				parentContext.Answer = new CLAttributeSelection((CLObjectReference)parentValue, mAttrName.Name);
				}
			// The answer is copied into the caller's context, but the parent's context is what
			// gets returned.
			context.Answer = parentContext.Answer;
			return parentContext;
		}
		
		public override CLType TypeEvaluate(Context context)
		{
			CLType parentType = mParent.TypeEvaluate(context);
			if (parentType != null)
			{
				try
				{
					// The parent's type name is looked up as a variable, whose expression is cast
					// to a type definition below.
					Variable parentVar = context.Search(new CLIdentifier(parentType.Name));
					if (parentVar != null)
					{
						CLTypeDefinition typeDef = (CLTypeDefinition) parentVar.getExpression();
						ArrayList members = typeDef.GetMembers(context);
						for (int i = 0; i < members.Count; i++)
						{
							if (((CLTypeAssignment) members[i]).LeftHandSide.equals(mAttrName))
								return (CLType) ((CLTypeAssignment) members[i]).RightHandSide;
						}
					}
					else
					{
						throw new TypeCheckingException("Attribute selection from undefined type!");
					}
				}
				catch (System.InvalidCastException ce)
				{
					throw new TypeCheckingException("Parent not of complex type.");
				}
				catch (KernelException ke)
				{
					throw new TypeCheckingException("Cannot evaluate parent.");
				}
				// Reached only when no member's left-hand side equals the attribute name.
				throw new TypeCheckingException("Attribute not of this parent");
			}
			else
			{
				return null;
			}
		}
		
		public override string GetString(LangContext lang)
		{
			return Parent.GetString(lang) + lang.Get("DOT") + mAttrName.GetString(lang);
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			return new EPLCode(Parent.GenerateEPL(set, file, cls, code).Code + "." + mAttrName.GenerateEPL(set, file, cls, code).Code);
		}
		
		public override bool equals(CLExpression exp)
		{
			bool isEqual = false;
			// The runtime types must match exactly, and both the parent and the attribute name
			// must be equal; a null on one side matches only a null on the other.
			if (exp.GetType() == GetType())
			{
				if (Parent != null)
					isEqual = Parent.equals(((CLAttributeSelection) exp).Parent);
				else
					isEqual = ((CLAttributeSelection) exp).Parent == null;
				
				if (!isEqual)
					return isEqual;
				
				if (mAttrName != null)
					isEqual = mAttrName.equals(((CLAttributeSelection) exp).AttrName);
				else
					isEqual = ((CLAttributeSelection) exp).AttrName == null;
			}
			return isEqual;
		}
		
		public override ArrayList dependencies()
		{
			return Parent.dependencies();
		}
	}
}
