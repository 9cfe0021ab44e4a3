/*
 * Runs programs of the coach language. Source text is parsed with a scanner type chosen from the
 * language code and executed in a root context, and each result is stored in the Out aggregate and
 * as LastAnswer. InitKernel, which every constructor runs, builds that root context unless one is
 * supplied. It also clears the package table, restarts answer numbering, and creates two serial
 * execution queues and the event queue. A parsed program can instead be type-checked, or turned
 * into Java, NXC or NQC source files, or a saved dynamic .NET assembly, each built from its own
 * fresh type context. Packages are created by reflection into a shared table, and event calls are
 * forwarded to the event queue.
 */
using System;
using System.IO;
using System.Collections;
using parser = coach.CLKernel.parser;

namespace coach.CLKernel
{
   /// <summary>
   /// Kernel of the coach language. The coach language can be SimpleCoach, Coach, ....
   /// </summary>
   public class Kernel
   {
      #region Attributes

      /// <summary>
      /// Index of the system queue.
      /// </summary>
      public static int SYSTEM_QUEUE_ID = 0;

      /// <summary>
      /// Index of the user queue 1.
      /// </summary>
      public static int USER_QUEUE1_ID = 1;



      #endregion



      #region Memebers

      /// <summary>
      /// Parser for the language.
      /// </summary>
      private parser mParser = new parser();
      /// <summary>
      /// A replacement parser takes effect on the next DoParse, which gives the parser a new
      /// scanner before every parse.
      /// </summary>
      public virtual parser Parser
      {
         set
         {
            mParser = value;
         }

         get
         {
            return mParser;
         }
      }

      /// <summary>
      /// Debug the Parser.
      /// </summary>
      private bool do_debug_parse;

      /// <summary>
      /// Root context for interpretation.
      /// </summary>
      private Context mRootContext;
      /// <summary>
      /// Execute, TypeCheck and the Out bookkeeping all use the context stored here. InitKernel
      /// fills it either with a new "Global" context or with the one passed to the constructor.
      /// </summary>
      public virtual Context RootContext
      {
         set
         {
            mRootContext = value;
         }

         get
         {
            return mRootContext;
         }
      }

      /// <summary>
      /// Hashtable of the packages in the kernel.
      /// </summary>
      private Hashtable mPackages = Hashtable.Synchronized(new Hashtable());
      /// <summary>
      /// LoadPackage and AssignPackage write into this table and LookupPackage reads it. InitKernel
      /// replaces it with a new, empty synchronized table.
      /// </summary>
      public virtual Hashtable Packages
      {
         set
         {
            mPackages = value;
         }

         get
         {
            return mPackages;
         }
      }

      /// <summary>
      /// Arraylist of execution queues.
      /// </summary>
      private ArrayList mExecutionQueues = ArrayList.Synchronized(new ArrayList(10));
      /// <summary>
      /// A queue's position in this list is its ID. SYSTEM_QUEUE_ID and USER_QUEUE1_ID name slots 0
      /// and 1, addExecutionQueue appends further queues, and getQueue reads by the same numbers.
      /// </summary>
      public virtual ArrayList ExecutionQueues
      {
         set
         {
            mExecutionQueues = value;
         }

         get
         {
            return mExecutionQueues;
         }
      }

      /// <summary>
      /// Execution Queue for the user actions.
      /// </summary>
      public virtual ExecutionQueue UserQueue
      {
         get
         {
            // Throws if the list holds fewer than two entries, for example after it was replaced
            // through ExecutionQueues.
            return (ExecutionQueue) ExecutionQueues[USER_QUEUE1_ID];
         }
      }

      /// <summary>
      /// Execution Queue for the system actions.
      /// </summary>
      public virtual ExecutionQueue SystemQueue
      {
         get
         {
            return (ExecutionQueue) ExecutionQueues[SYSTEM_QUEUE_ID];
         }
      }

      /// <summary>
      /// Last Answer
      /// </summary>
      private CLExpression mLastAnswer;
      /// <summary>
      /// Set by Execute(CLProgram) after each run that produced an expression, and read by CLAnswer
      /// to stand for the previous result. InitKernel clears it to null.
      /// </summary>
      public virtual CLExpression LastAnswer
      {
         set
         {
            mLastAnswer = value;
         }

         get
         {
            return mLastAnswer;
         }
      }

      /// <summary>
      /// Language of the interpreter.
      /// </summary>
      private String mLanguage = "EN";
      /// <summary>
      /// Appended to "coach.CLKernel.scanner" in DoParse, so "EN" selects the type
      /// coach.CLKernel.scannerEN. A code with no matching type makes every parse fail.
      /// </summary>
      public virtual String Language
      {
         set
         {
            mLanguage = value;
         }

         get
         {
            return mLanguage;
         }
      }

      /// <summary>
      /// A flag to denote that the kernel has been aborted by the user.
      /// </summary>
      private bool mAborted;
      /// <summary>
      /// Both accessors lock on the kernel instance, the same monitor Abort uses.
      /// </summary>
      public virtual bool Aborted
      {
         set
         {
            lock (this)
            {
               mAborted = value;
            }
         }

         get
         {
            lock (this)
            {
               return mAborted;
            }
         }
      }

      /// <summary>
      /// Out variable execution index
      /// </summary>
      private int mExecutionIndex = 1;

      /// <summary>
      /// for custom parse error streams
      /// </summary>
      private ParseErrorStream mErrorStream = new ParseErrorStream();



      #endregion



      #region Constructors

      // constructor with default context and default language
      public Kernel() : this("EN") { }

      // constructor with default context and language set
      public Kernel(String language) : this(language, null) { }

      // constructor with context and default language
      public Kernel(Context context) : this("EN", context) { }

      // constructor with context and specified language
      public Kernel(String language, Context context)
      {
         // Every constructor ends here. The overloads without a context pass null, which makes
         // InitKernel build the default global context.
         InitKernel(language, context);
      }


      #endregion



      #region Methods

      public virtual void InitKernel(String language, Context context)
      {
         this.mLanguage = language;

         // Re-running InitKernel starts from empty state: a new package table, a new queue list,
         // no previous answer, and output numbering back at 1.
         mPackages = Hashtable.Synchronized(new Hashtable());
         mExecutionQueues = ArrayList.Synchronized(new ArrayList(10));
         mLastAnswer = null;
         mExecutionIndex = 1;

         if (context == null)
         {
            // Only a kernel without a supplied context gets the lang and utilities imports and the
            // Out variable; a supplied context is used as given.
            this.mRootContext = new Context(this, "\"Global\"");
            try
            {
               this.mRootContext.Import("lang", "coach.CLKernel.lang.CLLibPackage");
               this.mRootContext.Import("utilities",
                  "coach.CLKernel.utilities.CLLibPackage");

               // Out is declared with an Object element type and an index sequence built from the
               // single value 1, and it is bound to an empty aggregate carrying that same type.
               // Execute(CLProgram) later stores each answer in it at position mExecutionIndex.
               CLAggregate empty_agg
                  = new CLAggregate(null);
               long temp_long = 1;
               CLType out_type
                  = new CLType(new CLType("Object")
                     , new CLIndexSeq(new CLIndex(ref temp_long)));

               this.mRootContext.AssignType(
                  new CLIdentifier("Out"), out_type);

               empty_agg.Type = out_type;
               this.mRootContext.Assign("Out", empty_agg);
            }
            catch (KernelException ke)
            {
               // An import or declaration failure is only printed, and the kernel still starts,
               // possibly without Out. Execute(CLProgram) tolerates that by checking the lookup
               // for null.
               Console.Out.WriteLine(ke.Message);
            }
         }
         else
         {
            this.mRootContext = context;
         }

         // Queues and the event queue are created in both branches, so a kernel built with its own
         // context gets them too. The error stream is then installed as the process-wide Console
         // error writer, and Parse and ParseLine read ParseErrorPosition and ParseErrorMsg from it
         // after a failed parse.
         InitExecutionQueues();

         // for custom parse error streams
         Console.SetError(mErrorStream);
      }

      public virtual void InitExecutionQueues()
      {
         // The indexed assignments below write slots 0 and 1, and an ArrayList indexer only
         // accepts indexes below Count, so the list must hold at least two entries by then.
         SupportClass.SetCapacity(mExecutionQueues, 2);

         // create and start a new system queue
         // at normal thread priority
         ExecutionQueue sys_queue
            = new ExecutionQueue((int) System.Threading.ThreadPriority.Normal, ExecutionQueue.SERIAL);

         mExecutionQueues[SYSTEM_QUEUE_ID] = sys_queue;
         // Each queue is started right after it is stored in its slot.
         sys_queue.Start();

         // create and start a new execution queue
         // at normal thread priority
         ExecutionQueue user_queue =
            new ExecutionQueue((int) System.Threading.ThreadPriority.Normal, ExecutionQueue.SERIAL);


         mExecutionQueues[USER_QUEUE1_ID] = user_queue;
         user_queue.Start();

         // The event queue is created last, after both default queues are in place, and it
         // receives the kernel itself. AddEventHandler, RemoveEventHandler and NotifyEvent depend
         // on it.
         mEventQueue = new EventQueue(this);
      }

      /// <summary>
      /// Aborts every entry in the list, including queues added by addExecutionQueue, treating each
      /// entry as a KernelThread.
      /// </summary>
      public virtual void StopExecutionQueues()
      {
         for (int i = 0; i < mExecutionQueues.Count; i++)
            (((KernelThread) mExecutionQueues[i])).Abort();
      }

      /// <summary>
      /// Reads the whole file into a buffer of its length, converts it with
      /// SupportClass.ToCharArray and runs it through Execute(String), so the run updates neither
      /// Out nor LastAnswer. The stream is closed in the finally block even when parsing or
      /// execution throws.
      /// </summary>
      public void ExecuteProgramFile(String path)
      {
         FileStream fs = null;

         try
         {
            FileInfo fi = new FileInfo(path);
            fs = new FileStream(fi.FullName, FileMode.Open, FileAccess.Read);
            BinaryReader reader = new BinaryReader(fs);

            int len = (int) SupportClass.FileLength(fi);
            sbyte[] b = new sbyte[len];
            SupportClass.ReadInput(reader.BaseStream, b, 0, len);

            String str = new String(SupportClass.ToCharArray(b));

            this.Execute(str);
         }
         finally
         {
            if (fs != null) fs.Close();
         }
      }

      /// <summary>
      /// Builds a fresh scanner over the source text on each call by invoking the scanner type's
      /// first constructor with a StringReader, provided that constructor takes parameters. With
      /// do_debug_parse set, debug_parse is used instead of parse. The value of the resulting
      /// symbol must be a CLProgram.
      /// </summary>
      private CLProgram DoParse(String prog)
      {
         Object parse_res = null;
         try
         {
            // select the scanner
            String scanner_class_name = "coach.CLKernel.scanner" + mLanguage;
            // Type.GetType returns null for an unknown name. The next call then throws, and the
            // catch below turns that into a ParseException like any other failure.
            Type scanner_class = Type.GetType(scanner_class_name);
            System.Reflection.ConstructorInfo[] cons = scanner_class.GetConstructors();
            TUVienna.CS_CUP.Runtime.Scanner scanner = null;
            if (cons.Length > 0)
            {
               System.Reflection.ParameterInfo[] par = cons[0].GetParameters();
               if (par.Length > 0)
               {
                  System.IO.StringReader[] args = new System.IO.StringReader[1];
                  args[0] = new StringReader(prog);
                  scanner = (TUVienna.CS_CUP.Runtime.Scanner) cons[0].Invoke(args);
               }
            }

            // A scanner whose first constructor takes no parameters leaves scanner null and ends
            // in the KernelException below, which is also wrapped as a ParseException.
            if (scanner != null)
            {
               mParser.setScanner(scanner);
               if (do_debug_parse)
                  parse_res = mParser.debug_parse();
               else
                  parse_res = mParser.parse();

               return (CLProgram) ((TUVienna.CS_CUP.Runtime.Symbol) parse_res).value;
            }
            else
               throw new KernelException(
                  "Cannot instantiate the scanner for :" + mLanguage);
         }
         catch (Exception e)
         {
            // Every failure, including the KernelException above, leaves here as a ParseException
            // with the original exception attached.
            throw new ParseException(e, "Parse exception");
         }
      }

      /// <summary>
      /// Parses a whole program. On failure the wrapped exception is dropped and replaced by one
      /// built from the error stream: a position when it holds one of zero or more, otherwise its
      /// message text.
      /// </summary>
      public CLProgram Parse(String prog)
      {
         // for custom parse error streams
         int position;
         try
         {
            return DoParse(prog);
         }
         catch (ParseException pe)
         {
            position = mErrorStream.ParseErrorPosition;
            if (position >= 0)
               throw new ParseException(position);
            else
               throw new ParseException(mErrorStream.ParseErrorMsg);
         }
      }

      /// <summary>
      /// Parses one interactive line, first as an assignment to the next Out slot. With
      /// mExecutionIndex 3, "x+1" is tried as "Out[3]:=x+1", which matches the slot
      /// Execute(CLProgram) will fill, since that method increments the index only after storing.
      /// If that parse fails, the bare line is tried for input that is not an expression. The error
      /// stream is read only when both attempts fail.
      /// </summary>
      public CLProgram ParseLine(String prog)
      {
         try
         {
            return DoParse("Out[" + System.Convert.ToString(mExecutionIndex) + "]:="
               + prog);
         }
         catch (ParseException pe)
         {
            try
            {
               // for custom parse error streams
               return DoParse(prog);
            }
            catch (ParseException pe1)
            {
               // for custom parse error streams
               int position;
               position = mErrorStream.ParseErrorPosition;
               if (position >= 0)
                  throw new ParseException(position);
               else
                  throw new ParseException(mErrorStream.ParseErrorMsg);
            }
         }
      }

      /// <summary>
      /// Parses a lone expression by prefixing "_answer:=" and returning the right-hand side of the
      /// resulting assignment. The parser may yield the assignment itself or a statement sequence
      /// whose first statement is one. For example, "a+b" becomes "_answer:=a+b" and a+b is
      /// returned.
      /// </summary>
      public virtual CLExpression ParseExpression(String exp)
      {
         String prog = "_answer:=" + exp;

         try
         {
            CLProgram temp_prog = Parse(prog.Trim());
            if (temp_prog is CLConstruction)
               return ((CLConstruction) temp_prog).RightHandSide;
            else if (temp_prog is CLStatementSeq
               && ((CLStatementSeq) temp_prog).Statements.Count > 0)
            {
               CLStatement statement
                  = (CLStatement) ((CLStatementSeq) temp_prog).Statements[0];
               if (statement is CLConstruction)
                  return ((CLConstruction) statement).RightHandSide;
            }
         }
         catch (ParseException pe)
         {
            // for custom parse error streams
            Console.Out.WriteLine("ParseException: "
               + pe.Message);
         }
         // Reached when the parse failed, in which case the message was already printed, or when
         // it produced no assignment to take a right-hand side from, such as an empty statement
         // sequence.
         throw new KernelException("Expression parse error: " + exp);
      }

      /// <summary>
      /// Parses and runs the text in the root context. Unlike Execute(CLProgram), it leaves the
      /// abort flag, Out and LastAnswer untouched.
      /// </summary>
      public void Execute(String prog)
      {
         try
         {
            CLProgram program = this.Parse(prog);
            if (program != null)
            {
               program.execute(mRootContext);
            }
         }
         catch (KernelException e)
         {
            // Kernel exceptions pass through as they are; any other exception becomes a
            // KernelException carrying only its message.
            throw e;
         }
         catch (Exception e)
         {
            throw new KernelException("General exception: " + e.Message);
         }
      }

      /// <summary>
      /// The run path that records results. It clears the abort flag, executes the program in the
      /// root context, then stores the root context's answer in Out at mExecutionIndex and advances
      /// the index. The first recorded run fills Out[1] and the next fills Out[2]. An answer that
      /// is an expression also becomes LastAnswer for CLAnswer.
      /// </summary>
      public void Execute(CLProgram program)
      {
         try
         {
            if (program != null)
            {
               // reset aborted status
               mAborted = false;

               program.execute(mRootContext);

               CLElement elt = mRootContext.Answer;

               try
               {
                  // The index advances only when Out exists and holds an aggregate. Otherwise the
                  // answer is not numbered and the next run reuses the same index.
                  Variable out_var = mRootContext.Lookup(new CLIdentifier("Out"));
                  if (out_var != null)
                  {
                     CLAggregate out_agg = (CLAggregate) out_var.getExpression();
                     if (out_agg != null)
                     {
                        out_agg.SetAt(new CLExpressionSeq(new CLIntegerLiteral(mExecutionIndex)), (CLExpression) elt, mRootContext);
                        this.mExecutionIndex++;
                     }
                  }
               }
               catch (System.InvalidCastException cce)
               {
                  // Out is not an Aggregate -- error ?

                  Console.Out.WriteLine("Out is not an Aggregate");
               }

               // LastAnswer keeps its previous value when this run produced no expression.
               if ((elt != null) && (elt is CLExpression))
               {
                  mRootContext.Answer = elt;
                  LastAnswer = (CLExpression) elt;
               }
            }
         }
         catch (KernelException e)
         {
            // Kernel exceptions are wrapped in an InterpreterException with the cause attached;
            // other exceptions keep only their message.
            throw new InterpreterException(e, "Interpreter exception");
         }
         catch (Exception e)
         {
            throw new InterpreterException("General exception: " + e.Message);
         }
      }

      /// <summary>
      /// Abort the current program execution. The exection will be aborted
      /// in the next execution of the next operator. Note that this is not guarenteed
      /// to stop the current execution of the program. The execution of this operator
      /// must be terminated first.
      /// </summary>
      public void Abort()
      {
         // Only sets the flag. Nothing here interrupts the queues or the running operator, and the
         // next Execute(CLProgram) clears the flag again.
         lock (this)
         {
            mAborted = true;
         }
      }

      /// <summary>
      /// Do type checking of the input program.
      /// </summary>
      public CLType TypeCheck(String prog)
      {
         // Parse errors propagate from Parse unchanged; only type evaluation is wrapped.
         CLProgram program = this.Parse(prog);
         return this.TypeCheck(program);
      }

      /// <summary>
      /// Evaluates the element's type against the root context, so names bound by earlier runs are
      /// visible. A null element gives null.
      /// </summary>
      public CLType TypeCheck(CLElement elt)
      {
         try
         {
            if (elt != null)
            {
               return elt.TypeEvaluate(mRootContext);
            }
         }
         catch (TypeCheckingException e)
         {
            throw new TypeCheckingException(e, "Type checking exception");
         }
         catch (Exception e)
         {
            throw new TypeCheckingException("General exception: " + e.Message);
         }

         return null;
      }

      /// <summary>
      /// Generates Java source for a program, writes it under path and returns the same text.
      /// Returns null when parsing yields null. A null set is replaced by JavaGenerateSet(true).
      /// </summary>
      public String GenerateJava(String javaPackageName, JavaGenerateSet set, String path, String prog)
      {
         CLProgram program = this.Parse(prog);

         if (program != null)
         {
            if (set == null)
            {
               set = new JavaGenerateSet(true);
            }

            // The file and class are named "Main" unless the program is a package, in which case
            // its unquoted name is used.
            String name = "Main";
            if (program is CLPackage)
            {
               name = CLStringLiteral.UnQuote(((CLPackage) program).Name);
            }

            // Generation uses a separate "Types" context, so the root context used by Execute is
            // not touched. A failed lang import is only printed.
            Context typeContext = new Context(this, "Types");
            try
            {
               typeContext.Import("lang",
                  "coach.CLKernel.lang.CLLibPackage");
            }
            catch (KernelException ke)
            {
               Console.Out.WriteLine(ke.Message);
            }

            // A package derives its own type context from this one. Any other program is
            // type-evaluated into it, so its declarations become variables there.
            if (program is CLPackage)
            {
               typeContext = ((CLPackage) program).GetTypeContext(typeContext);
            }
            else
            {
               // perform type checking to collect the type declarations
               program.TypeEvaluate(typeContext);
            }

            JavaFile file = new JavaFile(javaPackageName, name, typeContext);
            JavaClass jclass = file.MainClass;

            // Only a plain program gets a main method; a package is emitted as a class without
            // one.
            if (!(program is CLPackage))
            {
               jclass.addMain();
            }

            EPLCode code = jclass.RunFunction.Body;

            // collect global types
            Hashtable h = typeContext.Variables;
            // Each typed variable except signature sequences becomes a class member. Member order
            // follows Hashtable enumeration, which has no defined order.
            IEnumerator keys = h.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
               String key = (String) keys.Current;
               Variable var = (Variable) h[key];
               CLType type = var.Type;

               if ((type != null) && !(type is CLSignatureSeq))
               {
                  // Every indexed type is emitted with the member type "Array"; only unindexed
                  // types generate their own type code.
                  String code_result = "Array";

                  if ((type.Indices == null) || (type.Indices.Indices == null)
                     || (type.Indices.Indices.Count == 0))
                  {
                     code_result = type.GenerateEPL(set, file, jclass,
                        code).Code;
                  }

                  jclass.addMember(key, code_result);
               }
            }

            // also create the builtin library objects
            jclass.addMember("_lang", "lang",
               "new lang()");


            // The program's own code is appended to the run function body, after all members have
            // been added.
            code.AddCode(program.GenerateEPL(set, file, jclass, code));

            // The file name is path, then a separator if path does not already end in one, then
            // the name and ".java". Path "out" or "out/" with name "Main" both give
            // "out/Main.java", and an existing file is overwritten.
            String javaFileName = path;
            if (javaFileName.EndsWith("\\") || javaFileName.EndsWith("/"))
            {
               javaFileName = javaFileName + name;
            }
            else
            {
               javaFileName = javaFileName + "/" + name;
            }
            javaFileName = javaFileName + ".java";
            FileInfo fi = new FileInfo(javaFileName);
            using (FileStream fs = new FileStream(fi.FullName, FileMode.Create))
            {
               BinaryWriter writer = new BinaryWriter(fs);
               writer.Write(SupportClass.ToByteArray(file.ToString()));
               writer.Close();
               fs.Close();
            }

            return file.ToString();
         }

         return null;
      }

      // generate NXC code
      public String GenerateNXC(EPLGenerateSet set, String path, String prog)
      {
         // Unlike GenerateJava, set is not defaulted here. It is cast to NXCGenerateSet below, and
         // its IsRCX choice selects RCX statements and the .nqc extension instead of NXC and .nxc,
         // so it must be a non-null NXCGenerateSet.
         CLProgram program = this.Parse(prog);

         if (program != null)
         {
            String name = "Main";
            if (program is CLPackage)
            {
               name = CLStringLiteral.UnQuote(((CLPackage) program).Name);
            }

            Context typeContext = new Context(this, "Types");
            try
            {
               typeContext.Import("lang",
                  "coach.CLKernel.lang.CLLibPackage");
            }
            catch (KernelException ke)
            {
               Console.Out.WriteLine(ke.Message);
            }

            // The version marker is set on the type context before the package or program fills
            // it.
            typeContext.CLVersion = "C5L";
            if (program is CLPackage)
            {
               typeContext = ((CLPackage) program).GetTypeContext(typeContext);
            }
            else
            {
               // perform type checking to collect the type declarations
               program.TypeEvaluate(typeContext);
            }

            NXCFile file = new NXCFile(name, typeContext);

            if (!(program is CLPackage))
            {
               file.addMain();
            }

            // A plain program writes into the main task created by addMain; a package's code goes
            // into a fresh EPLCode instead.
            EPLCode code = new EPLCode();
            if (!(program is CLPackage))
            {
               code = file.MainTask.Body;
            }

            // collect global types
            Hashtable h = typeContext.Variables;
            IEnumerator keys = h.Keys.GetEnumerator();
            while (keys.MoveNext())
            {
               String key = (String) keys.Current;
               Variable var = (Variable) h[key];
               CLType type = var.Type;

               // Signature sequences and variables whose type base is named "Type" are left out.
               // Every other typed variable becomes a declaration, with a "[]" suffix when its
               // type has indices.
               if ((type != null) && !(type is CLSignatureSeq) && !type.GetTypeBase().Name.Equals(
                  "Type"))
               {
                  String code_result = type.GenerateEPL(set, file, null,
                     code).Code;

                  if ((type.Indices == null) || (type.Indices.Indices == null)
                     || (type.Indices.Indices.Count == 0))
                  {
                     file.addDeclaration(key, code_result);
                  }
                  else
                  {
                     file.addDeclaration(key, code_result, "[]");
                  }
               }
            }

            // A plain program's code is preceded by starting a background task, monitor for NXC or
            // bgtask for RCX, and followed by stopping all tasks. A package contributes only its
            // statement's code.
            if (!(program is CLPackage))
            {
               if (!((NXCGenerateSet) set).IsRCX)
               {
                  code.AddCode(new EPLCode("StartTask(monitor);"));
               }
               else
               {
                  code.AddCode(new EPLCode("start bgtask;"));
               }

               code.AddCode(program.GenerateEPL(set, file, null, code));
               code.AddCode(new EPLCode("StopAllTasks();"));
            }
            else
            {
               code.AddCode(((CLPackage) program).Statement.GenerateEPL(set, file, null, code));
            }

            // Uses the same naming rule as GenerateJava, ending in .nxc, or .nqc for RCX. An
            // existing file is overwritten.
            String fileName = path;
            if (fileName.EndsWith("\\") || fileName.EndsWith("/"))
            {
               fileName = fileName + name;
            }
            else
            {
               fileName = fileName + "/" + name;
            }

            if (!((NXCGenerateSet) set).IsRCX)
            {
               fileName = fileName + ".nxc";
            }
            else
            {
               fileName = fileName + ".nqc";
            }


            FileInfo fi = new FileInfo(fileName);
            using (FileStream fs = new FileStream(fi.FullName, FileMode.Create))
            {
               BinaryWriter writer = new BinaryWriter(fs);
               writer.Write(SupportClass.ToByteArray(file.ToString()));
               writer.Close();
               fs.Close();
            }

            return file.ToString();
         }

         return null;
      }

      // generate .Net CIL (compatible with Microsoft IL) code from a CL program
      public Type GenerateMSIL(MSILGenerateSet set, String path, String prog)
      {
         // Builds a dynamic assembly from a plain program, saves it as CoachProgram.dll and
         // returns the created type. A package, or a program that parses to null, gives null and
         // nothing is emitted. The math package is imported into the type context besides lang.
         CLProgram program = this.Parse(prog);

         if (program != null)
         {
            if (set == null)
            {
               set = new MSILGenerateSet();
            }

            String name = "Main";
            if (program is CLPackage)
            {
               name = CLStringLiteral.UnQuote(((CLPackage) program).Name);
            }

            Context typeContext = new Context(this, "Types");
            try
            {
               typeContext.Import("lang",
                  "coach.CLKernel.lang.CLLibPackage");
               typeContext.Import("math",
                  "coach.CLKernel.math.CLLibPackage");
            }
            catch (KernelException ke)
            {
               Console.Out.WriteLine(ke.Message);
            }

            if (program is CLPackage)
            {
               typeContext = ((CLPackage) program).GetTypeContext(typeContext);
            }
            else
            {
               // perform type checking to collect the type declarations
               program.TypeEvaluate(typeContext);
            }

            MSILFile file = new MSILFile(typeContext);
            MSILClass mainClass = file.MainClass;

            if (!(program is CLPackage))
            {
               mainClass.addMain();

               MSILCode code = (MSILCode) mainClass.RunFunction.Body;

               String assemblyName = "CoachProgram";
               String fileName = "CoachProgram.dll";

               // attributes for class
               String classID = "CoachProgram";

               // method name
               String methodName = "Execute";

               System.Reflection.AssemblyName asmName = new System.Reflection.AssemblyName();
               asmName.Name = assemblyName;


               // first step in IL generation is to create an assembly.
               // an assembly is created in the current application domain.
               AppDomain domain = System.Threading.Thread.GetDomain();
               // Each call defines another dynamic assembly named CoachProgram in the current
               // application domain, with save access so it can be written to disk once the type
               // is created.
               System.Reflection.Emit.AssemblyBuilder asmBldr = domain.DefineDynamicAssembly(asmName, System.Reflection.Emit.AssemblyBuilderAccess.RunAndSave);

               // second step in IL generation is to create a module in that assembly.
               // the module is stored in the file "CoachProgram.dll".
               System.Reflection.Emit.ModuleBuilder moduleBldr
                  = asmBldr.DefineDynamicModule(assemblyName,
                     fileName, true);

               // third step in IL generation is to create a typeb ("class")
               // in that module.
               System.Reflection.Emit.TypeBuilder typeBldr
                  = moduleBldr.DefineType(classID,
                     System.Reflection.TypeAttributes.Public);

               // The type builder is attached before DeclareFields, so the fields are declared
               // before the program's code is emitted; GetFieldBuilder later looks one up by name.
               mainClass.Builder = typeBldr;

               mainClass.DeclareFields();

               // fourth step is to create a method inside that type
               // the method is "public static" and hides by signature,
               // takes the client as parameter and returns an object
               System.Type[] paraType = { typeof(CoachClient) };
               System.Reflection.Emit.MethodBuilder methodBldr
                  = typeBldr.DefineMethod(methodName, System.Reflection.MethodAttributes.Public
                     | System.Reflection.MethodAttributes.Static
                     | System.Reflection.MethodAttributes.HideBySig,
                     typeof(System.Object)
                  , paraType);


               // second-to-last step is to get this method's generator (has all helper functions
               // we need for IL generation). we call that generator "gen", but you can call it
               // anything you want).
               System.Reflection.Emit.ILGenerator gen = methodBldr.GetILGenerator();

               // The program's code is emitted straight into this generator through code.il, and
               // the value GenerateEPL returns is not used.
               code.il = gen;

               program.GenerateEPL(set, file, mainClass, code);


               System.Reflection.Emit.FieldBuilder globVar = mainClass.GetFieldBuilder("a");
               if (globVar != null)
               {
                  code.il.Emit(System.Reflection.Emit.OpCodes.Ldnull);
                  code.il.Emit(System.Reflection.Emit.OpCodes.Ldfld, globVar);
               }
               else
               {
                  // When the class has no field named "a", the method returns 0.0, boxed so it
                  // matches the object return type.
                  code.il.Emit(System.Reflection.Emit.OpCodes.Ldc_R8, 0.0);
               }

               code.il.Emit(System.Reflection.Emit.OpCodes.Box, typeof(double));
               code.il.Emit(System.Reflection.Emit.OpCodes.Ret);



               //    fifth step is to call CreateType on the type - this step "completes" the type,
               //    so it can actually be used. once you call this method, you will not be able
               //    to add methods, change signatures, or otherwise modify your type.
               System.Type retValue = typeBldr.CreateType();

               // sixth, save the assembly
               asmBldr.Save(fileName);

               return retValue;
            }

            return null;
         }

         return null;
      }

      public void AssignPackage(String packageName, CLPackage thePackage)
      {
         // Registers the package under the given key, replacing any package already stored there.
         mPackages[packageName] = thePackage;
      }

      public CLPackage LookupPackage(String packageName)
      {
         // Returns null when no package is registered under the name.
         return (CLPackage) mPackages[packageName];
      }

      public CLPackage LoadPackage(String packageName, String packageClassName)
      {
         try
         {
            // Type.GetType finds a name that is not assembly-qualified only in the calling
            // assembly or the core library. The package is created through its parameterless
            // constructor, renamed to the quoted form of packageName and registered under that
            // quoted name, so LookupPackage must be given the quoted name too. A type that cannot
            // be found or created ends as a KernelException.
            Type package_class = Type.GetType(packageClassName);
            CLPackage retValue = (CLPackage) Activator.CreateInstance(package_class);
            retValue.Name = CLStringLiteral.Quote(packageName);
            AssignPackage(retValue.Name, retValue);

            return retValue;
         }
         catch (System.UnauthorizedAccessException can)
         {
            throw new KernelException(can, "Cannot access: " + packageClassName);
         }
         catch (Exception e)
         {
            throw new KernelException(e,
               "Class not found or Cannot instantiate: " + packageClassName);
         }
      }

      public CLPackage LoadPackage(String packageClassName)
      {
         try
         {
            // Same as the overload above, except the package keeps the name it sets for itself and
            // is registered under that name.
            Type package_class = Type.GetType(packageClassName);
            CLPackage retValue = (CLPackage) Activator.CreateInstance(package_class);
            AssignPackage(retValue.Name, retValue);

            return retValue;
         }
         catch (System.UnauthorizedAccessException can)
         {
            throw new KernelException(can, "Cannot access: " + packageClassName);
         }
         catch (Exception e)
         {
            throw new KernelException(e,
               "Class not found or Cannot instantiate: " + packageClassName);
         }
      }

      /// <summary>
      /// Event queue management.
      /// </summary>
      private EventQueue mEventQueue;
      public void AddEventHandler(String eventName, Context context, String operation, int queueID)
      {
         // Forwards to the event queue created in InitExecutionQueues, which every constructor
         // runs.
         mEventQueue.AddEventHandler(eventName, context, operation, queueID);
      }

      public void RemoveEventHandler(String eventName, Context context, String operation, int queueID)
      {
         mEventQueue.RemoveEventHandler(eventName, context, operation, queueID);
      }

      public void NotifyEvent(String eventName, CLExpressionSeq args)
      {
         mEventQueue.Notify(eventName, args);
      }

      public ExecutionQueue getQueue(int queueID)
      {
         // Returns null instead of throwing for an ID outside the list, such as -1 or an ID one
         // past the last added queue.
         if ((queueID >= 0) && (queueID < ExecutionQueues.Count))
            return (ExecutionQueue) ExecutionQueues[queueID];
         else
            return null;
      }

      /// <summary>
      /// Starts a new queue at normal thread priority and returns its index. With only the two default queues,
      /// the first call returns 2.
      /// </summary>
      public int addExecutionQueue(int kind)
      {
         ExecutionQueue queue
            = new ExecutionQueue((int) System.Threading.ThreadPriority.Normal, kind);

         mExecutionQueues.Add(queue);
         queue.Start();

         return ExecutionQueues.Count - 1;
      }


      #endregion


   }
}
