using System;
using System.Collections;
using System.Reflection.Emit;

namespace coach.CLKernel
{
	/// <summary> Objects of this class are used for identifying objects
	/// such as named variables. Identifiers are created when the
	/// parser encounters a simple identifier in the concrete
	/// syntax. When evaluated an identifier looks up its current
	/// value and writes that value to the answer of the context in
	/// which it exists.
	/// </summary>
	/// <seealso cref="Context">
	/// </seealso>
	/// <seealso cref="CLObjectReference">
	/// </seealso>
	/// <seealso cref="CLExpression">
	/// </seealso>
	[Serializable]
	public class CLIdentifier:CLObjectReference
	{
		private string mName;

		public virtual string Name
		{
			set
			{
				mName = value;
			}
			get
			{
				return mName;
			}
		}
		public CLIdentifier():base()
		{
		}
		public CLIdentifier(string name) : base()
		{
			Name = name;
		}
		/// <summary> When execute is called on an identifier it simply looks up and
		/// executes the expression to which it refers. It's value is then
		/// passed through as the answer to the parent context.
		/// </summary>
		/// <seealso cref="Context">
		/// </seealso>
		protected internal override Context Execute(Context context)
		{
			// look for a value bound to identifier
			CLExpression binding = this;
			Context bindContext;
			// An unbound identifier evaluates to itself in the calling context.
			Variable var = context.Search(this);
			if (var != null)
			{
				binding = var.getExpression();
				bindContext = var.Context;
				if (binding != null)
				{
					// A bound expression is evaluated in the context where the variable lives, not
					// the caller's.
					bindContext = binding.execute(bindContext);
					binding = (CLExpression) bindContext.Answer;
				}
				else
				{
					binding = this;
				}
			}
			else
			{
				bindContext = context;
			}
			
			// Matches TypeEvaluate. In C5L, a non-library operator with no arguments is called
			// right away with an empty argument list.
			if (binding is CLOperator && !(binding is CLLibOperator))
			{
				if (bindContext.CLVersion.Equals("C5L"))
				{
					CLOperator op = (CLOperator) binding;
					CLArguments args = op.Arguments;
					if (args == null || args.List == null || args.List.Count == 0)
					{
						op.Call(bindContext, mName, new CLExpressionSeq(ArrayList.Synchronized(new ArrayList(10))), bindContext);
						binding = (CLExpression) bindContext.Answer;
					}
				}
			}
			
			if (binding is CLIdentifier)
			{
				CLIdentifier id = (CLIdentifier) binding;
				// An identifier left unresolved is qualified with its context name when it comes
				// from another context, or when it is unbound outside "\"Global\"". This keeps
				// later evaluation in that context.
				if (!bindContext.Name.Equals(context.Name) || (binding == this && !bindContext.Name.Equals("\"Global\"")))
				{
					binding = new CLQualifiedIdent(id.Name, new CLStringLiteral(bindContext.Name));
				}
			}
			bindContext.Answer = binding;
			// The caller's context gets the answer too, because the context returned may be the
			// binding's.
			if (context != bindContext)
			{
				context.Answer = binding;
			}
			return bindContext;
		}
		
		public override string GetString(LangContext lang)
		{
			return mName;
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			if (set is MSILGenerateSet)
			{
				// Lookup order is local, then field, then a numeric constant known at compile
				// time, inlined with Ldc_R8. If none is found, nothing is emitted.
				LocalBuilder lb = ((MSILCode) code).GetLocalBuilder(mName);
				if (lb != null)
				{
					((MSILCode) code).il.Emit(OpCodes.Ldloc, lb);
				}
				else
				{
					System.Reflection.Emit.FieldBuilder fb = ((MSILClass) cls).GetFieldBuilder(mName);
					if (fb != null)
					{
						((MSILCode) code).il.Emit(OpCodes.Ldnull);
						((MSILCode) code).il.Emit(OpCodes.Ldfld, fb);
					}
					else
					{
						Variable var = ((MSILFile) file).TypeContext.Search(this);
						if (var != null)
						{
							CLExpression exp = var.getExpression();
							if (exp != null && exp is CLNumberValue)
							{
								double value = ((CLNumberValue) exp).getValue().ToDouble(new System.Globalization.NumberFormatInfo());
								((MSILCode) code).il.Emit(OpCodes.Ldc_R8, value);
							}
						}
					}
				}
				// The IL is already written into code, so an empty EPLCode is returned.
				return new EPLCode();
			}
			else
			{
				Context typecontext = file.TypeContext;
				Variable item = typecontext.Search(this);
				System.String retstr = mName;
				if (typecontext.CLVersion.Equals("C5L"))
				{
					CLType t = typecontext.LookupType(this);
					if (t != null && t is CLSignatureSeq)
					{
						ArrayList signatures = ((CLSignatureSeq) t).Signatures;
						if (signatures != null && signatures.Count == 1)
						{
							CLSignature sig = (CLSignature) signatures[0];
							if (sig.DomainTypeSeq == null || sig.DomainTypeSeq.Types == null || sig.DomainTypeSeq.Types.Count == 0)
							{
								// Same rule as TypeEvaluate. A C5L name whose only signature has
								// no parameters is emitted as a call.
								retstr = retstr + "()";
							}
						}
					}
				}
				if (item != null)
				{
					Context namespaceContext = item.Context;
					if (namespaceContext == null)
						namespaceContext = typecontext;
					// Java output only: a name from another context is prefixed with "_", the
					// unquoted context name and a dot.
					if (set is JavaGenerateSet && !typecontext.Name.Equals(namespaceContext.Name))
						return new EPLCode("_" + CLStringLiteral.UnQuote(namespaceContext.Name) + "." + retstr);
				}
				return new EPLCode(retstr);
			}
		}
		
		public override bool equals(CLExpression exp)
		{
			bool isEqual = false;
			// Equality needs the exact same runtime type, so a subclass with the same name is not
			// equal.
			if (exp.GetType().Equals(GetType()))
			{
				isEqual = mName.Equals(((CLIdentifier) exp).Name);
			}
			return isEqual;
		}
		
		public override ArrayList dependencies()
		{
			ArrayList deps = ArrayList.Synchronized(new ArrayList(10));
			deps.Add(new Dependency(mName, ""));
			return deps;
		}
	}
}
