namespace coach.CLKernel
{
	using System;
	using System.Collections;
	
	/// <summary> CLArguments represents a set of execution-time arguments for a user command.
	/// 
	/// The class redefines execute(). Execute takes a sequence of CLArgument's and
	/// executes each of them in the given context.
	/// </summary>
	/// <seealso cref="CLArgument">
	/// </seealso>
	[Serializable]
	public class CLArguments:CLElement
	{
		virtual public ArrayList List
		{
			get
			{
				return mList;
			}
			
			set
			{
				mList = value;
			}
		}
		/// <summary>
		/// Starts as an empty synchronized list. The constructors below may replace it with a list
		/// shared with another object.
		/// </summary>
		private ArrayList mList = ArrayList.Synchronized(new ArrayList(10));
		
		
		/// <summary> Creates an object of type <code>CLArguments</code> with no 
		/// <code>CLArgument</code> objects.
		/// </summary>
		public CLArguments():base()
		{
		}
		
		/// <summary> Creates an object of type <code>CLArguments</code> that uses
		/// the sequence of arguments of an object passed to this constructor.
		/// </summary>
		/// <param name="args"><code>CLArguments</code> sequence of arguments to initialize
		/// the new <code>CLArguments</code> object
		/// </param>
		public CLArguments(CLArguments args):this()
		{
			if (args != null)
			{
				// The source object's list is shared, not copied, so later additions through
				// either object appear in both.
				mList = args.List;
			}
		}
		
		/// <summary> Constructs a new argument list from a given one and attaches a new argument to the end.
		/// </summary>
		/// <param name="args">argument list to use. 
		/// </param>
		/// <param name="arg">argument to attach. 
		/// </param>
		public CLArguments(CLArguments args, CLArgument arg):this()
		{
			if (args != null)
				mList = args.List;
			else
				mList = ArrayList.Synchronized(new ArrayList(10));
			if (arg != null)
			{
				// When args is given, this appends to the list shared with args, so args grows as
				// well.
				mList.Add(arg);
			}
		}
		
		/// <summary> Constructs a new argument list containing of a single argument.
		/// 
		/// </summary>
		/// <param name="arg"> </param>
		public CLArguments(CLArgument arg):this()
		{
			if (arg != null)
			{
				mList.Add(arg);
			}
		}
		
		/// <summary> Creates an object of type <code>CLAguments</code> by initializing
		/// the sequence of arguments to a given sequence.
		/// 
		/// </summary>
		/// <param name="list"> <code>ArrayList</code> sequence of <code>CLArgument</code>
		/// objects within the constructed argument object.
		/// </param>
		public CLArguments(ArrayList list):this()
		{
			// The list is used as given and is neither copied nor wrapped; a null here stays null.
			mList = list;
		}
		
		/// <summary> Executes a user command.  Essentially, it involves executing
		/// each of the CLArgument's of the sequence in this class.
		/// </summary>
		/// <param name="context"> context variable for execution of command.
		/// </param>
		/// <returns> Context object
		/// </returns>
		protected internal override Context Execute(Context context)
		{
			IEnumerator enumarg = mList.GetEnumerator();
			
			while (enumarg.MoveNext())
			{
				CLArgument anArg = (CLArgument) enumarg.Current;
				anArg.execute(context);
			}
			
			return context;
		}
		
		/// <summary>
		/// The element types are collected into a scratch list that is then dropped, and the result
		/// is always null.
		/// </summary>
		override public CLType TypeEvaluate(Context context)
		{
			/* first give the type of all the arguments */
			
			TypeEvaluate(context, ArrayList.Synchronized(new ArrayList(10)));
			
			return null;
		}
		
		
		virtual public CLType TypeEvaluate(Context context, ArrayList result)
		{
			/* first give the type of all the arguments */
			
			for (int i=0; i<mList.Count; i++)
			{
				result.Add(((CLArgument) mList[i]).TypeEvaluate(context));
			}
			
			return null;
		}
		
		
		public override string GetString(LangContext lang)
		{
			string res = "";
			
			for (int i = 0; i < mList.Count; i++)
			{
				res = res + ((CLArgument) mList[i]).GetString(lang);
				
				// The delimiter goes only between items, so three arguments give two delimiters
				// and an empty list gives an empty string.
				if (i < mList.Count - 1)
				{
					res = res + lang.Get("DELIMITER");
				}
			}
			
			return res;
		}
		
		public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
		{
			string expCode = "";
			
			for (int i = 0; i < mList.Count; i++)
			{
				expCode = expCode + ((CLArgument) mList[i]).GenerateEPL(set, file, cls, code).Code;
				
				if (i < mList.Count - 1)
				{
					expCode = expCode + ",";
				}
			}
			
			return new EPLCode(expCode);
		}
		
		
		public virtual bool Compare(CLArguments args)
		{
			bool result = true;
			
			if (mList != null)
			{
				IEnumerator selfenum = mList.GetEnumerator();
				IEnumerator argsenum = args.List.GetEnumerator();
				
				// Lists of different length differ; args must not be null.
				result = (mList.Count == args.List.Count);
				while (selfenum.MoveNext() && argsenum.MoveNext() && result != false)
				{
					if (!(((CLArgument) selfenum.Current).Equals((CLArgument) argsenum.Current)))
					{
						result = false;
					}
				}
			}
			else
			{
				result = (mList == args.List);
			}
			
			return result;
		}
		
		public virtual ArrayList dependencies()
		{
			return ArrayList.Synchronized(new ArrayList(10));
		}
	}
}
