using System;
using System.Collections;
using System.Reflection;
using System.Reflection.Emit;

namespace coach.CLKernel
{
   /// <summary>
   /// A call of an operator on arguments: f(x, y), and the operator forms the parser turns into
   /// calls of the lang operators, like x + y for add(x, y). The call object is evaluated to the
   /// operator, which is then called on the values of the arguments.
   /// </summary>
   [Serializable]
   public class CLCall : CLObjectReference
   {
      /// <summary>
      /// The operators written between or before their operands, by name: the tokens that spell
      /// them and how tightly they bind (higher binds tighter), as in the grammar. "subtract"
      /// with the literal 0 as first operand is the prefix minus, level UMINUS.
      /// </summary>
      private static readonly String[] INFIX_NAMES = { "or", "and", "equals", "notequal",
         "larger", "largereq", "smaller", "smallereq", "add", "subtract", "mult", "divide", "mod",
         "power" };
      private static readonly String[][] INFIX_TOKENS = { new String[] { "OR" },
         new String[] { "AND" }, new String[] { "EQUALS" }, new String[] { "SMALLER", "LARGER" },
         new String[] { "LARGER" }, new String[] { "LARGER", "EQUALS" }, new String[] { "SMALLER" },
         new String[] { "SMALLER", "EQUALS" }, new String[] { "PLUS" }, new String[] { "MINUS" },
         new String[] { "TIMES" }, new String[] { "DIVIDE" }, new String[] { "MOD" },
         new String[] { "POW" } };
      private static readonly int[] INFIX_LEVELS = { 1, 2, 4, 4, 4, 4, 4, 4, 5, 5, 6, 6, 6, 8 };

      /// <summary>
      /// The symbols of the same operators in Java and NXC.
      /// </summary>
      private static readonly String[] TARGET_SYMBOLS = { "||", "&&", "==", "!=", ">", ">=", "<",
         "<=", "+", "-", "*", "/", "%", null };

      private const int NOT_LEVEL = 3;
      private const int COMPARE_LEVEL = 4;
      private const int MULT_LEVEL = 6;
      private const int UMINUS_LEVEL = 7;
      private const int POW_LEVEL = 8;

      /// <summary>
      /// Level of everything that is not an operator form: it never needs parentheses.
      /// </summary>
      private const int ATOM_LEVEL = 10;

      private CLObjectReference mCallObject;
      public virtual CLObjectReference CallObject
      {
         get
         {
            return mCallObject;
         }
         set
         {
            mCallObject = value;
         }
      }

      /// <summary>
      /// The argument expressions; null for a call without arguments, f().
      /// </summary>
      private CLExpressionSeq mArguments;
      public virtual CLExpressionSeq Arguments
      {
         get
         {
            return mArguments;
         }
         set
         {
            mArguments = value;
         }
      }

      /// <summary>
      /// Whether the MSIL last emitted for the call leaves a value on the stack, which a call
      /// statement drops.
      /// </summary>
      private bool mLeavesValue;
      public virtual bool LeavesValue
      {
         get
         {
            return mLeavesValue;
         }
      }

      public CLCall()
      {
      }

      public CLCall(CLObjectReference callObject, CLExpressionSeq arguments)
      {
         mCallObject = callObject;
         mArguments = arguments;
      }

      /// <summary>
      /// Evaluates the call object. An operator is called on the argument values: a library
      /// operator in the calling context, a user defined one in the context it was found in
      /// (where it was declared), so its body sees the names of that scope. Arguments are
      /// evaluated first, except those an operator holds (HoldOnInput), which are passed as they
      /// are. Of an operator sequence the last operator that takes the values is called. A call
      /// object that evaluates to no operator gives the call itself, with the evaluated call
      /// object and arguments, as a symbolic value.
      /// </summary>
      protected internal override Context Execute(Context context)
      {
         Context opContext = mCallObject.execute(context);
         CLElement op = opContext.Answer;

         CLExpressionSeq args;
         if (op is CLOperator && ((CLOperator) op).HoldOnInput && mArguments != null)
         {
            args = HoldArguments((CLOperator) op, context);
         }
         else
         {
            args = EvaluateArguments(context);
         }

         if (op is CLOperatorSeq)
         {
            op = SelectOperator((CLOperatorSeq) op, args, context);
         }

         if (op is CLOperator)
         {
            Context callContext = (op is CLLibOperator) ? context : opContext;
            ((CLOperator) op).Call(callContext, mCallObject.ToString(), args, context, Type);
            context.Answer = callContext.Answer;
         }
         else if (op is CLObjectReference)
         {
            context.Answer = new CLCall((CLObjectReference) op, args);
         }
         else if (args.Expressions.Count == 0)
         {
            // In C5L a user operator without arguments runs as soon as it is named, so the call
            // object already answered its value.
            context.Answer = op;
         }
         else
         {
            throw new InterpreterException(mCallObject.ToString() + " is not an operator!");
         }
         return context;
      }

      /// <summary>
      /// The evaluated arguments; an empty sequence for a call without arguments.
      /// </summary>
      private CLExpressionSeq EvaluateArguments(Context context)
      {
         if (mArguments == null)
         {
            return new CLExpressionSeq();
         }
         try
         {
            mArguments.execute(context);
            return (CLExpressionSeq) context.Answer;
         }
         catch (InvalidCastException e)
         {
            throw new InterpreterException(e, "Arguments do not evaluate to an expression sequence!");
         }
      }

      /// <summary>
      /// The argument values for an operator that holds some of its arguments: a held argument
      /// is passed unevaluated, the others are evaluated.
      /// </summary>
      private CLExpressionSeq HoldArguments(CLOperator op, Context context)
      {
         ArrayList formals = (op.Arguments != null) ? op.Arguments.List : null;
         ArrayList values = ArrayList.Synchronized(new ArrayList(10));
         for (int i = 0; i < mArguments.Expressions.Count; i++)
         {
            CLExpression arg = (CLExpression) mArguments.Expressions[i];
            if (formals != null && i < formals.Count && ((CLArgument) formals[i]).HoldOnInput)
            {
               values.Add(arg);
            }
            else
            {
               values.Add(arg.Evaluate(context));
            }
         }
         return new CLExpressionSeq(values);
      }

      /// <summary>
      /// The last operator of the sequence whose arguments match the values in number and type.
      /// </summary>
      private CLOperator SelectOperator(CLOperatorSeq seq, CLExpressionSeq args, Context context)
      {
         for (int i = seq.Operators.Count - 1; i >= 0; i--)
         {
            CLOperator op = (CLOperator) seq.Operators[i];
            ArrayList formals = (op.Arguments != null) ? op.Arguments.List : new ArrayList();
            bool takes = (formals.Count == args.Expressions.Count);
            for (int j = 0; takes && j < formals.Count; j++)
            {
               CLType formalType = (CLType) ((CLArgument) formals[j]).TypedName.RightHandSide;
               CLType valueType = ((CLExpression) args.Expressions[j]).TypeEvaluate(context);
               takes = (valueType == null) || formalType.IsSuperTypeOf(valueType, context);
            }
            if (takes)
            {
               return op;
            }
         }
         throw new InterpreterException("No operator of " + mCallObject.ToString() + " takes these arguments!");
      }

      /// <summary>
      /// The range type of the operator's signature that takes the argument types: of several
      /// such signatures the last, the most specific of a library signature sequence. A
      /// signature taking element types also takes lists of them, element by element, and the
      /// result is then a list of the range type. An unknown operator type, or an argument of
      /// unknown or top type, is not checked. A call object whose type is no signature gives
      /// its own type when there are no arguments (a C5L operator without arguments is typed as
      /// its result), and otherwise is an error.
      /// </summary>
      public override CLType TypeEvaluate(Context context)
      {
         ArrayList argTypes = ArrayList.Synchronized(new ArrayList(10));
         if (mArguments != null)
         {
            mArguments.TypeEvaluate(context, argTypes);
         }

         CLType opType = mCallObject.TypeEvaluate(context);
         if (opType is CLSignature)
         {
            opType = new CLSignatureSeq((CLSignature) opType);
         }
         if (!(opType is CLSignatureSeq))
         {
            if (opType == null || opType.IsTopType())
            {
               return null;
            }
            if (argTypes.Count == 0)
            {
               return opType;
            }
            throw new TypeCheckingException(mCallObject.ToString() + " is not an operator.");
         }

         ArrayList signatures = ((CLSignatureSeq) opType).Signatures;
         CLSignature match = Match(signatures, argTypes, context);
         if (match != null)
         {
            return match.RangeType;
         }

         CLIndexSeq indices = null;
         ArrayList elementTypes = ArrayList.Synchronized(new ArrayList(10));
         for (int i = 0; i < argTypes.Count; i++)
         {
            CLType t = (CLType) argTypes[i];
            if (t != null && t.Indices != null && t.Indices.Indices.Count > 0)
            {
               if (indices == null)
               {
                  indices = t.Indices;
               }
               t = t.GetTypeBase();
            }
            elementTypes.Add(t);
         }
         if (indices != null)
         {
            match = Match(signatures, elementTypes, context);
            if (match != null)
            {
               return (match.RangeType == null) ? null : new CLType(match.RangeType.GetTypeBase(), indices);
            }
         }
         throw new TypeCheckingException("No signature of " + mCallObject.ToString() + " takes these arguments.");
      }

      /// <summary>
      /// The last signature whose domain takes the types, or null.
      /// </summary>
      private static CLSignature Match(ArrayList signatures, ArrayList types, Context context)
      {
         CLSignature match = null;
         for (int i = 0; i < signatures.Count; i++)
         {
            CLSignature sig = (CLSignature) signatures[i];
            ArrayList domain = (sig.DomainTypeSeq != null) ? sig.DomainTypeSeq.Types : new ArrayList();
            bool takes = (domain.Count == types.Count);
            for (int j = 0; takes && j < domain.Count; j++)
            {
               CLType t = (CLType) types[j];
               takes = (t == null) || t.IsTopType() || ((CLType) domain[j]).IsSuperTypeOf(t, context);
            }
            if (takes)
            {
               match = sig;
            }
         }
         return match;
      }

      /// <summary>
      /// The operator forms print as the grammar reads them: x + y, x <= y, not x, -x, with
      /// parentheses where an operand binds less tightly than its place needs; every other
      /// call prints as f(x,y).
      /// </summary>
      public override String GetString(LangContext lang)
      {
         int index = InfixIndex();
         if (index >= 0)
         {
            return Operand(0, INFIX_LEVELS[index], true, lang) + " " + Tokens(index, lang) + " "
               + Operand(1, INFIX_LEVELS[index], false, lang);
         }
         if (IsNot())
         {
            return lang.Get("NOT") + " " + Operand(0, NOT_LEVEL, false, lang);
         }
         if (IsUnaryMinus())
         {
            return lang.Get("MINUS") + Operand(1, UMINUS_LEVEL, false, lang);
         }
         String res = mCallObject.GetString(lang) + lang.Get("LPAREN");
         if (mArguments != null)
         {
            res += mArguments.GetString(lang);
         }
         return res + lang.Get("RPAREN");
      }

      /// <summary>
      /// The name of the called operator when the call object is a plain identifier, else null.
      /// </summary>
      private String OperatorName()
      {
         return (mCallObject is CLIdentifier) ? ((CLIdentifier) mCallObject).Name : null;
      }

      private int ArgumentCount()
      {
         return (mArguments != null) ? mArguments.Expressions.Count : 0;
      }

      /// <summary>
      /// The index of the binary operator this call is written as, or -1.
      /// </summary>
      private int InfixIndex()
      {
         if (ArgumentCount() == 2 && !IsUnaryMinus())
         {
            return Array.IndexOf(INFIX_NAMES, OperatorName());
         }
         return -1;
      }

      private bool IsNot()
      {
         return "not".Equals(OperatorName()) && ArgumentCount() == 1;
      }

      /// <summary>
      /// subtract(0, x), which the parser makes of -x.
      /// </summary>
      private bool IsUnaryMinus()
      {
         return "subtract".Equals(OperatorName()) && ArgumentCount() == 2
            && mArguments.Expressions[0] is CLIntegerLiteral
            && "0".Equals(((CLIntegerLiteral) mArguments.Expressions[0]).ToString());
      }

      private String Tokens(int index, LangContext lang)
      {
         String res = "";
         for (int i = 0; i < INFIX_TOKENS[index].Length; i++)
         {
            res += lang.Get(INFIX_TOKENS[index][i]);
         }
         return res;
      }

      /// <summary>
      /// How tightly the printed form of this call binds.
      /// </summary>
      private int Level()
      {
         int index = InfixIndex();
         if (index >= 0)
         {
            return INFIX_LEVELS[index];
         }
         if (IsNot())
         {
            return NOT_LEVEL;
         }
         if (IsUnaryMinus())
         {
            return UMINUS_LEVEL;
         }
         return ATOM_LEVEL;
      }

      /// <summary>
      /// How tightly the printed form of an operand binds. A number printed with a sign or as a
      /// fraction reads back as a minus or a division.
      /// </summary>
      private static int Level(CLExpression exp, LangContext lang)
      {
         if (exp is CLCall)
         {
            return ((CLCall) exp).Level();
         }
         if (exp is CLNumberValue)
         {
            String s = exp.GetString(lang);
            if (s.IndexOf('/') >= 0)
            {
               return MULT_LEVEL;
            }
            if (s.StartsWith("-"))
            {
               return UMINUS_LEVEL;
            }
         }
         return ATOM_LEVEL;
      }

      /// <summary>
      /// An operand at the left or right of an operator of the given level, in parentheses when
      /// it binds less tightly, or as tightly on the side the operator does not associate to
      /// (comparisons associate to neither side, ^ to the right, the others to the left).
      /// </summary>
      private String Operand(int i, int level, bool left, LangContext lang)
      {
         CLExpression exp = (CLExpression) mArguments.Expressions[i];
         int l = Level(exp, lang);
         bool sameLevelParens = left ? (level == COMPARE_LEVEL || level == POW_LEVEL)
            : (level != POW_LEVEL && level != NOT_LEVEL && level != UMINUS_LEVEL);
         String s = exp.GetString(lang);
         if (l < level || (l == level && sameLevelParens))
         {
            return lang.Get("LPAREN") + s + lang.Get("RPAREN");
         }
         return s;
      }

      /// <summary>
      /// The RCX line that calls function name with args and fills its reference argument _name,
      /// as in f(x,_f); or f(_f);. CLConditional writes it before a condition that uses the value.
      /// </summary>
      internal static String ResultCall(String name, String args)
      {
         return name + "(" + args + ((args.Length > 0) ? "," : "") + "_" + name + ");";
      }

      /// <summary>
      /// Java and NXC: an operator form becomes the target's operator (Math.pow / pow for ^),
      /// in Java with full object types the call of the lang object, like any other call
      /// name(args). On RCX targets, which return no values, a call of a declared function
      /// stands for the global _name that the condition holding it fills first. MSIL: the arguments
      /// are loaded and the operator's instruction, the method of a declared procedure or
      /// function, or the System.Math method of that name is emitted.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         int index = Array.IndexOf(INFIX_NAMES, OperatorName());
         bool isOperator = (index >= 0 && ArgumentCount() == 2) || IsNot();
         if (set is MSILGenerateSet)
         {
            GenerateMSIL(index, isOperator, file, cls, (MSILCode) code, set);
            return new EPLCode();
         }
         if (isOperator && (!(set is JavaGenerateSet) || ((JavaGenerateSet) set).UseSimpleTypes))
         {
            String first = ((CLExpression) mArguments.Expressions[0]).GenerateEPL(set, file, cls, code).Code;
            if (IsNot())
            {
               return new EPLCode("(!" + first + ")");
            }
            String second = ((CLExpression) mArguments.Expressions[1]).GenerateEPL(set, file, cls, code).Code;
            if (TARGET_SYMBOLS[index] == null)
            {
               String pow = (set is JavaGenerateSet) ? "Math.pow" : "pow";
               return new EPLCode(pow + "(" + first + ", " + second + ")");
            }
            return new EPLCode("(" + first + " " + TARGET_SYMBOLS[index] + " " + second + ")");
         }
         String args = (mArguments != null) ? mArguments.GenerateEPL(set, file, cls, code).Code : "";
         if (!isOperator && set is NXCGenerateSet && ((NXCGenerateSet) set).IsRCX)
         {
            Variable callee = file.TypeContext.Search(mCallObject);
            if (callee != null && callee.getExpression() is CLFunction)
            {
               // Only where the code it is generated into holds the call that fills _name.
               if (!code.Code.Contains(ResultCall(OperatorName(), args)))
               {
                  throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
               }
               return new EPLCode("_" + OperatorName());
            }
         }
         // A name that its identifier already writes as a call, name(), is not called again.
         String callObject = mCallObject.GenerateEPL(set, file, cls, code).Code;
         return new EPLCode((ArgumentCount() == 0 && callObject.EndsWith("()")) ? callObject : callObject + "(" + args + ")");
      }

      /// <summary>
      /// Emits the call in MSIL. Numbers are doubles; comparisons and the logical operators
      /// give the int 0 or 1 that conditions test. A declared function returns its value boxed,
      /// so it is unboxed to the .NET type of the call's result type.
      /// </summary>
      private void GenerateMSIL(int index, bool isOperator, EPLFile file, EPLClass cls, MSILCode code, EPLGenerateSet set)
      {
         ILGenerator il = code.il;
         MethodInfo method = null;
         // A call of a method of the client, such as SaveData or Set, goes to the CoachClient that
         // Execute and every declared procedure and function receive as argument 0; a call of a
         // declared one hands it on.
         bool onClient = false;
         if (!isOperator)
         {
            String name = OperatorName();
            MethodInfo[] methods = ((MSILClass) cls).Builder.GetMethods(BindingFlags.Public
               | BindingFlags.Static | BindingFlags.DeclaredOnly);
            for (int i = 0; i < methods.Length; i++)
            {
               if (methods[i].Name.Equals(name))
               {
                  method = methods[i];
               }
            }
            if (method == null && name != null && name.Length > 0)
            {
               Type[] types = new Type[ArgumentCount()];
               for (int i = 0; i < types.Length; i++)
               {
                  types[i] = typeof(double);
               }
               method = typeof(CoachClient).GetMethod(name, types);
               onClient = method != null;
               if (method == null)
               {
                  method = typeof(Math).GetMethod(Char.ToUpper(name[0]) + name.Substring(1), types);
               }
            }
            if (method == null)
            {
               throw new EPLGenerateException("Exception during generating EPL: " + GetString(new LangContext("EN")) + " not supported!");
            }
         }

         if (onClient || method is MethodBuilder)
         {
            il.Emit(OpCodes.Ldarg_0);
         }
         for (int i = 0; i < ArgumentCount(); i++)
         {
            ((CLExpression) mArguments.Expressions[i]).GenerateEPL(set, file, cls, code);
         }

         mLeavesValue = method == null || method.ReturnType != typeof(void);
         if (method != null)
         {
            il.Emit(onClient ? OpCodes.Callvirt : OpCodes.Call, method);
            if (method.ReturnType == typeof(object))
            {
               il.Emit(OpCodes.Unbox_Any, MSILClass.GetClrType(TypeEvaluate(code.TypeContext)));
            }
            return;
         }
         switch (IsNot() ? "not" : INFIX_NAMES[index])
         {
            case "or": il.Emit(OpCodes.Or); break;
            case "and": il.Emit(OpCodes.And); break;
            case "equals": il.Emit(OpCodes.Ceq); break;
            case "notequal": il.Emit(OpCodes.Ceq); EmitNegation(il); break;
            case "larger": il.Emit(OpCodes.Cgt); break;
            case "largereq": il.Emit(OpCodes.Clt); EmitNegation(il); break;
            case "smaller": il.Emit(OpCodes.Clt); break;
            case "smallereq": il.Emit(OpCodes.Cgt); EmitNegation(il); break;
            case "add": il.Emit(OpCodes.Add); break;
            case "subtract": il.Emit(OpCodes.Sub); break;
            case "mult": il.Emit(OpCodes.Mul); break;
            case "divide": il.Emit(OpCodes.Div); break;
            case "mod": il.Emit(OpCodes.Rem); break;
            case "power": il.Emit(OpCodes.Call, typeof(Math).GetMethod("Pow")); break;
            case "not": EmitNegation(il); break;
         }
      }

      /// <summary>
      /// Turns the int 0 on the stack into 1 and any other into 0.
      /// </summary>
      private static void EmitNegation(ILGenerator il)
      {
         il.Emit(OpCodes.Ldc_I4_0);
         il.Emit(OpCodes.Ceq);
      }

      /// <summary>
      /// Calls are equal when they call equal objects on equal arguments.
      /// </summary>
      public override bool equals(CLExpression exp)
      {
         if (!(exp is CLCall))
         {
            return false;
         }
         CLCall call = (CLCall) exp;
         if (!mCallObject.equals(call.CallObject))
         {
            return false;
         }
         if (mArguments == null || call.Arguments == null)
         {
            return ArgumentCount() == call.ArgumentCount();
         }
         return mArguments.Compare(call.Arguments);
      }

      /// <summary>
      /// The dependencies of the call object and of the arguments, each once.
      /// </summary>
      public override ArrayList dependencies()
      {
         ArrayList deps = mCallObject.dependencies();
         if (mArguments != null)
         {
            ArrayList argDeps = mArguments.dependencies();
            for (int i = 0; i < argDeps.Count; i++)
            {
               if (!deps.Contains(argDeps[i]))
               {
                  deps.Add(argDeps[i]);
               }
            }
         }
         return deps;
      }
   }
}
