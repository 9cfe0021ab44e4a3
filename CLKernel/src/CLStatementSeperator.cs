/*
 * Abstract base for statements that only separate other statements; it adds no members.
 */
using System;
namespace coach.CLKernel
{
	
	[Serializable]
	public abstract class CLStatementSeperator:CLStatement
	{
	}
}
