/*
 * Abstract base for expressions that name an object; its type is looked up in the context. In C5L,
 * an identifier typed as one signature with no domain types is a parameterless operator, so its
 * range type is used. A CLTypeOf with an input yields that input's evaluated type.
 */
using System;
using System.Collections;

namespace coach.CLKernel
{

	[Serializable]
	public abstract class CLObjectReference:CLExpression
	{
		protected internal abstract override Context Execute(Context context);
		
		public override CLType TypeEvaluate(Context context)
		{
			CLType type = context.LookupType(this);
			if (type != null)
			{
				if (this is CLIdentifier && context.CLVersion.Equals("C5L") && type is CLSignatureSeq)
				{
					ArrayList signatures = ((CLSignatureSeq) type).Signatures;
					if (signatures != null && signatures.Count == 1)
					{
						CLSignature sig = (CLSignature) signatures[0];
						if (sig.DomainTypeSeq == null || sig.DomainTypeSeq.Types == null || sig.DomainTypeSeq.Types.Count == 0)
						{
							type = sig.RangeType;
						}
					}
				}
				if (type is CLTypeOf && ((CLTypeOf) type).Input != null)
				{
					type = ((CLTypeOf) type).Input.TypeEvaluate(context);
				}
				return type;
			}
			return null;
		}
	}
}
