using System;
using System.Collections;

namespace coach.CLKernel
{
	/// <summary>
	/// Title:        KernelProxy
	/// Description:  This class forwards kernel variable changes to its observers.
	/// </summary>
	public class KernelProxy : KernelClient
	{

		public KernelProxy() : base()
		{
			// Each proxy creates and owns its own Kernel instance.
			Kernel = new Kernel();
		}

		/// <summary>
		/// Sends the changed variable value to the observers.
		/// </summary>
		public override void UpdateVariable(System.String contextName, Variable variable)
		{
			// Observers receive the new value as its string form, keyed by the variable name.
			SendValues(variable.Name, variable.getExpression().ToString());			
		}

		protected internal virtual void  SendValues(System.Collections.Hashtable namevaluepairs)
		{
			// The changed flag is set first, then observers receive the whole name/value table.
			SetChanged();
			NotifyObservers(namevaluepairs);
		}
		protected internal virtual void  SendValues(System.String aName, System.String aValue)
		{
			// A single name/value pair is sent as a one-entry table.
			System.Collections.Hashtable namevaluepairs = Hashtable.Synchronized(new Hashtable());
			namevaluepairs[aName] = aValue;
			SendValues(namevaluepairs);
		}
	}
}
