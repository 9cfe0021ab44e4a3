/*
 * A COM-visible client that sends statements and expressions to a kernel and relays change
 * notifications from kernel contexts. A context must first be subscribed under a name; Put, Get
 * and the list lookup then find it only through that name and do nothing or throw when it is
 * missing. Statements are parsed and either queued on an execution queue or run at once, while Get
 * evaluates an expression by assigning it to "_answer" and then restoring the old answer. Variable
 * changes arrive through Update, are filtered per context, and are raised as the OnVarChanged
 * event; other notifications are forwarded to this client's own observers.
 */
using System;
using System.Collections;
using System.Runtime.InteropServices;
using PelroLin;
namespace coach.CLKernel
{
	[Guid("892931B9-1801-4f2e-8DA8-57B3DA53E990"), ClassInterface(ClassInterfaceType.None), ComVisible(true)]
	[ComSourceInterfaces(typeof(IVarChanged))]
	public class KernelClient : SupportClass.Observable, KernelConnection, SupportClass.IObserver
	{
		private Kernel mKernel;
		public virtual Kernel Kernel
		{
			get
			{
				return mKernel;
			}
			
			set
			{
				this.mKernel = value;
			}
			
		}
		public virtual Hashtable SubscribedContexts
		{
			get
			{
				return mSubscribedContexts;
			}
			
		}
		public virtual Hashtable SubscriptionFilters
		{
			get
			{
				return mSubscriptionFilters;
			}
			
		}
		/// <summary>
		/// This setter swaps out the whole table of filters keyed by context name, not a single
		/// filter.
		/// </summary>
		public virtual Hashtable SubscriptionFilter
		{
			set
			{
				mSubscriptionFilters = value;
			}
			
		}
		/// <summary>
		/// Both tables are keyed by the name a context was subscribed under and are wrapped with
		/// Hashtable.Synchronized, since observer callbacks and callers may reach them at the same
		/// time.
		/// </summary>
		private Hashtable mSubscribedContexts = Hashtable.Synchronized(new Hashtable());
		private Hashtable mSubscriptionFilters = Hashtable.Synchronized(new Hashtable());
		
		public KernelClient()
		{
			mKernel = new Kernel();
		}
		public KernelClient(Kernel kernel)
		{
			mKernel = kernel;
		}
		
		public virtual void  Subscribe(ArrayList filter)
		{
			if (mKernel != null)
			{
				SubscribeToContext(mKernel.RootContext, filter);
			}
		}
		/// <summary>
		/// A null filter keeps any filter already stored under this name; when there is none,
		/// Update reports every variable in the context.
		/// </summary>
		public virtual void  SubscribeToContext(Context context, ArrayList filter)
		{
			if (context != null)
			{
				mSubscribedContexts[context.Name] = context;
				if (filter != null)
					mSubscriptionFilters[context.Name] = filter;
				context.AddObserver(this);
			}
		}
		/// <summary>
		/// Throws KernelException when the kernel does not know the package or when the parent
		/// context has not imported it. The entry is stored under the package name, not under the
		/// context's own Name.
		/// </summary>
		public virtual void  SubscribeToContext(System.String packageName, Context parentContext, ArrayList filter)
		{
			if (mKernel != null)
			{
				CLPackage package = mKernel.LookupPackage(packageName);
				if (package != null)
				{
					Context context = parentContext.LookupPackageContext(packageName);
					if (context != null)
					{
						mSubscribedContexts[packageName] = context;
						if (filter != null)
							mSubscriptionFilters[packageName] = filter;
						context.AddObserver(this);
					}
					else
						throw new KernelException("Package not imported: " + packageName);
				}
				else
					throw new KernelException("Package not found: " + packageName);
			}
		}
		public virtual void  SubscribeToContext(System.String packageName, ArrayList filter)
		{
			if (mKernel != null)
			{
				SubscribeToContext(packageName, mKernel.RootContext, filter);
			}
		}
		/// <summary>
		/// Works only for names that were subscribed on this client; unknown names are ignored.
		/// </summary>
		public virtual void  UnSubscribe(System.String packageName)
		{
			Context context = getContext(packageName);
			if (context != null)
			{
				context.RemoveObserver(this);
				mSubscribedContexts.Remove(packageName);
				mSubscriptionFilters.Remove(packageName);
			}
		}
		public virtual void  UnSubscribe()
		{
			UnSubscribe("\"Global\"");
		}
		
		/// <summary>
		/// Locks on the kernel so that Puts and Gets from clients sharing one kernel do not
		/// overlap, and locks on the client itself when there is no kernel.
		/// </summary>
		public void  Put(System.String packageName, System.String statement)
		{
			lock ((object) mKernel ?? this)
			{
				put(packageName, statement);
			}
		}
		public void  Put(System.String statement)
		{
			Put("\"Global\"", statement);
		}
		public void  Put(System.String packageName, System.String statement, int queueID)
		{
			lock ((object) mKernel ?? this)
			{
				put(packageName, statement, queueID);
			}
		}
		public void  Put(System.String statement, int queueID)
		{
			Put("\"Global\"", statement, queueID);
		}
		/// <summary>
		/// A null result from get means either there is no kernel or the package was never
		/// subscribed; both cases are reported as an unknown package.
		/// </summary>
		public System.String Get(System.String packageName, System.String expression)
		{
			lock ((object) mKernel ?? this)
			{
				CLExpression answer = get(packageName, expression);
				if (answer == null)
					throw new KernelException("Package " + packageName + " not known");
				return answer.ToString();
			}
		}
		public System.String Get(System.String expression)
		{
			return Get("\"Global\"", expression);
		}
		/// <summary>
		/// Evaluates in the root context whether or not it is subscribed. Any KernelException, such
		/// as an undefined name, comes back as an empty string.
		/// </summary>
		public virtual System.String GetVariableValue(System.String varName)
		{
			Context context = this.Kernel.RootContext;
			try
			{
				CLElement value = new CLIdentifier(varName).Evaluate(context);
				return value.ToString();
			}
			catch (KernelException)
			{
				return "";
			}
		}
		/// <summary>
		/// Values that are not numbers, and names that fail to evaluate, both give 0.0.
		/// </summary>
		public virtual double GetVariableFloatValue(System.String varName)
		{
			Context context = this.Kernel.RootContext;
			try
			{
				CLElement value = new CLIdentifier(varName).Evaluate(context);
				if (value is CLNumberValue)
				{
					return System.Convert.ToDouble(((CLNumberValue) value).getValue());
				}
				return 0.0;
			}
			catch (KernelException)
			{
				return 0.0;
			}
		}
		/// <summary>
		/// The index is wrapped as a one-item expression sequence for SelectItem. A missing item is
		/// returned as the text of CLNull. An unsubscribed package or an unknown variable ends in
		/// the "not known" exception at the bottom.
		/// </summary>
		public System.String GetListVariableValueAt(System.String packageName, System.String listIdentifier, int index)
		{
			Context context = getContext(packageName);
			if (context != null)
			{
				Variable varref = context.Search(new CLIdentifier(listIdentifier));
				if (varref != null)
				{
					CLExpression expr = varref.getExpression();
					if (expr != null)
					{
						try
						{
							CLAggregate aggr = (CLAggregate) expr;
							CLExpression item = aggr.SelectItem(new CLExpressionSeq(new CLIntegerLiteral(index)));
							if (item != null)
								return item.ToString();
							else
								return new CLNull().ToString();
						}
						catch (System.InvalidCastException)
						{
							throw new KernelException(listIdentifier + " is not an aggregate!");
						}
					}
					else
						throw new KernelException(listIdentifier + " does not have an expression!");
				}
			}
			throw new KernelException(listIdentifier + " not known!");
		}
		public System.String GetListVariableValueAt(System.String listIdentifier, int index)
		{
			return GetListVariableValueAt("\"Global\"", listIdentifier, index);
		}
		
		/// <summary>
		/// Parse results that are not statements, such as a bare expression, fail the cast and are
		/// reported as "Not a statement".
		/// </summary>
		protected internal void  put(System.String packageName, System.String statement)
		{
			if (mKernel != null)
			{
				try
				{
					CLStatement st = (CLStatement) mKernel.Parse(statement);
					put(packageName, st);
				}
				catch (System.InvalidCastException)
				{
					throw new KernelException("Not a statement: " + statement);
				}
			}
		}
		protected internal void  put(System.String packageName, System.String statement, int queueID)
		{
			if (mKernel != null)
			{
				try
				{
					CLStatement st = (CLStatement) mKernel.Parse(statement);
					put(packageName, st, queueID);
				}
				catch (System.InvalidCastException)
				{
					throw new KernelException("Not a statement: " + statement);
				}
			}
		}
		/// <summary>
		/// When the package is not subscribed, the statement is dropped without any error.
		/// </summary>
		protected internal void  put(System.String packageName, CLStatement st)
		{
			if (mKernel != null)
			{
				Context context = getContext(packageName);
				if (context != null)
				{
					mKernel.UserQueue.PutStatement(context, st);
				}
			}
		}
		/// <summary>
		/// When the kernel has no queue for this ID, the statement runs at once on the calling
		/// thread, still under the lock taken by Put.
		/// </summary>
		protected internal void  put(System.String packageName, CLStatement st, int queueID)
		{
			if (mKernel != null)
			{
				ExecutionQueue xQueue = mKernel.getQueue(queueID);
				Context context = getContext(packageName);
				if (context != null)
				{
					if (xQueue != null)
						xQueue.PutStatement(context, st);
					else
						st.execute(context);
				}
			}
		}
		
		/// <summary>
		/// Wrapping the expression as an assignment to "_answer" turns it into a program whose
		/// result can be read back from the context's Answer.
		/// </summary>
		protected internal CLExpression get(System.String packageName, System.String expression)
		{
			if (mKernel != null)
			{
				try
				{
					return getAnswer(packageName, mKernel.Parse("_answer:=" + expression));
				}
				catch (System.InvalidCastException)
				{
					throw new KernelException("Not an expression: " + expression);
				}
			}
			else
				return null;
		}
		/// <summary>
		/// The earlier Answer is put back in the finally block, so a Get leaves the context's
		/// answer as it found it even when execution throws.
		/// </summary>
		protected internal CLExpression getAnswer(System.String packageName, CLProgram prog)
		{
			Context context = getContext(packageName);
			if (context != null && prog != null)
			{
				CLElement oldAnswer = context.Answer;
				CLExpression result = null;
				try
				{
					prog.execute(context);
					result = (CLExpression) context.Answer;
				}
				catch (System.InvalidCastException)
				{
					throw new KernelException("Answer does not evaluate to an expression!");
				}
				finally
				{
					context.Answer = oldAnswer;
				}
				return result;
			}
			return null;
		}
		/// <summary>
		/// Queues are stopped and then set up again so that later queued Puts still have queues to
		/// go to.
		/// </summary>
		protected internal void  abort()
		{
			if (mKernel != null)
			{
				mKernel.StopExecutionQueues();
				mKernel.InitExecutionQueues();
			}
		}
		protected internal virtual Context getContext(System.String packageName)
		{
			return (Context) mSubscribedContexts[packageName];
		}
		
		public void  Abort()
		{
			abort();
		}
		
		public delegate void VarChanged(string contextName, string varName);
		private VarChanged mOnVarChanged;
        /// <summary>
        /// The add and remove accessors use a compare-exchange loop: if another thread changed the
        /// delegate between the read and the exchange, the loop retries with the newer value, so no
        /// subscriber is lost.
        /// </summary>
        public event VarChanged OnVarChanged
        {
            add
            {
                VarChanged current = this.mOnVarChanged;
                VarChanged prev;
                do
                {
                    prev = current;
                    VarChanged updated = (VarChanged)System.Delegate.Combine(prev, value);
                    current = System.Threading.Interlocked.CompareExchange<VarChanged>(ref this.mOnVarChanged, updated, prev);
                }
                while ((object)current != (object)prev);
            }
            remove
            {
                VarChanged current = this.mOnVarChanged;
                VarChanged prev;
                do
                {
                    prev = current;
                    VarChanged updated = (VarChanged)System.Delegate.Remove(prev, value);
                    current = System.Threading.Interlocked.CompareExchange<VarChanged>(ref this.mOnVarChanged, updated, prev);
                }
                while ((object)current != (object)prev);
            }
        }
		/// <summary>
		/// Observer callback from contexts. Changes to "_answer", which Get uses internally, are
		/// ignored. A variable in a subscribed context raises the event if it passes the filter and
		/// then returns without forwarding. Variables from unsubscribed contexts, program positions
		/// and any other argument are forwarded to this client's observers.
		/// </summary>
		public virtual void Update(SupportClass.Observable o, System.Object arg)
		{
			if (arg is Variable)
			{
				Variable var = (Variable) arg;
				if (var == null || var.Name.Equals("_answer"))
					return ;

				Context context = (Context) o;
				System.String contextName = context.Name;
				if (mSubscribedContexts.ContainsKey(contextName))
				{
					ArrayList filter = (ArrayList) mSubscriptionFilters[contextName];
					if (filter != null)
					{
						if (filter.IndexOf(var.Name) >= 0)
							UpdateVariable(contextName, var);
					}
					else
						UpdateVariable(contextName, var);
					return ;
				}
			}
			else if (arg is ProgramPosition)
			{
				Context context = (Context) o;
				ProgramPosition pos = (ProgramPosition) arg;
				try
				{
					// The current program position is written into the context as ordinary
					// variables. Interpreter errors while assigning them are ignored, so the
					// notification is still forwarded.
					context.Assign("__leftpos", new CLIntegerLiteral(pos.LeftPosition));
					context.Assign("__rightpos", new CLIntegerLiteral(pos.RightPosition));
				}
				catch (CLKernel.InterpreterException)
				{}
			}
			SetChanged();
			NotifyObservers(arg);
		}
		/// <summary>
		/// Returns an empty string on success or when there is no kernel, and the exception message
		/// on failure. The two methods below follow the same pattern.
		/// </summary>
		public System.String GenerateJava(System.String javaPackageName, System.String path, System.String prog)
		{
			if (mKernel != null)
			{
				try
				{
					mKernel.GenerateJava(javaPackageName, new JavaGenerateSet(true), path, prog);
				}
				catch (System.Exception e)
				{
					return e.Message;
				}
			}
			return "";
		}
		public System.String GenerateNXC(System.String path, System.String prog)
		{
			if (mKernel != null)
			{
				try
				{
					mKernel.GenerateNXC(new NXCGenerateSet(), path, prog);
				}
				catch (System.Exception e)
				{
					return "Exception: " + e.Message;
				}
			}
			return "";
		}
		/// <summary>
		/// Uses the same generator as GenerateNXC, configured with the RCX target type, and returns
		/// the bare exception message without the "Exception: " prefix.
		/// </summary>
		public System.String GenerateNQC(System.String path, System.String prog)
		{
			if (mKernel != null)
			{
				try
				{
					mKernel.GenerateNXC(new NXCGenerateSet(NXCGenerateSet.LEGO_TYPE_RCX), path, prog);
				}
				catch (System.Exception e)
				{
					return e.Message;
				}
			}
			return "";
		}
		
		
		public virtual void UpdateVariable(System.String contextName, Variable var)
		{
            this.mOnVarChanged?.Invoke(contextName, var.Name);
		}
		public void SetLanguage(System.String langCode)
		{
			if (mKernel != null)
			{
				mKernel.Language = langCode;
			}
		}
		
	}
}
