/*
 * Builds the "lang" library scope and fills it with the core operators and type names. Import
 * first creates a new scope from the caller's context, names it after the package and stores it as
 * LocalContext. It then clears the exports and registers every definition with DefineExport. Each
 * definition pairs a name with a signature sequence and the object that computes it. Several
 * signature sequences are built once and shared: add, subtract and mult use one, and re, img and
 * conjugate use another. The type names come last, each with a value that names its parent type.
 */
namespace coach.CLKernel.lang {
	using System;

	[Serializable()]
	public class CLLibPackage: CLLibraryPackage {
		public CLLibPackage() : base() {
			// The name includes the quote characters.
			this.Name = "\"lang\"";
		}

		/// <summary>
		/// Each DefineExport call receives the caller's context, while the fresh scope created here
		/// is what gets stored in LocalContext and returned. A second call to Import builds another
		/// new scope and replaces LocalContext.
		/// </summary>
		public override Context Import(Context context){
			Context outerScope = context.newInstance();
			outerScope.Name = this.Name;
			this.LocalContext = outerScope;
			
			// Signatures for add, subtract and mult. Integer with Integer gives Integer. Any mix
			// of Integer and Rational gives Rational. A Float on either side gives Float. Number
			// with Number is the general fallback.
			CLSignatureSeq arithmeticOperatorType = new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Number")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Float")),
				new CLType("Number")),
				new CLType("Float"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Float")),
				new CLType("Float"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Rational")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Integer")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Rational")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Integer")),
				new CLType("Integer")));

			// Same as the arithmetic signatures except that Integer divided by Integer gives
			// Rational, because CLDivide returns a reduced fraction when the division is not
			// exact.
			CLSignatureSeq divisionType = new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Number")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Float")),
				new CLType("Number")),
				new CLType("Float"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Float")),
				new CLType("Float"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Rational")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Integer")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Rational")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Integer")),
				new CLType("Rational")));

			// Integer to the Integer power gives Rational, because of negative exponents. A
			// Rational exponent on Integer or Rational gives only Number, because the result need
			// not be rational.
			CLSignatureSeq powerType = new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Number")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Float")),
				new CLType("Number")),
				new CLType("Float"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Float")),
				new CLType("Float"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Rational")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Integer")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Rational")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Integer")),
				new CLType("Rational")));

			// Used by re, img and conjugate. The result keeps the argument's type for Integer,
			// Rational and Float.
			CLSignatureSeq complexPartType = new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignature(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLType("Integer")),
				new CLType("Integer"))),
				new CLSignature(
				new CLTypeSeq(
				new CLType("Rational")),
				new CLType("Rational"))),
				new CLSignature(
				new CLTypeSeq(
				new CLType("Float")),
				new CLType("Float")));

			// Used by phi only. It covers Number and Float.
			CLSignatureSeq phiType = new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignature(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLType("Float")),
				new CLType("Float")));

			// Exports are cleared first, so this import registers exactly the definitions below.
			this.ClearExports();

			// add, subtract and mult share one CLSignatureSeq object, so any edit to
			// arithmeticOperatorType changes all three. The result type is only what the signature
			// declares. For example, mult of 2/3 and 3/2 is typed Rational, yet CLMult reduces the
			// product and returns the plain integer 1.
			DefineExport("add", arithmeticOperatorType, new CLAdd(), context, false);
			DefineExport("subtract", arithmeticOperatorType, new CLSubtract(), context, false);
			DefineExport("mult", arithmeticOperatorType, new CLMult(), context, false);
					  
			// divide differs from the arithmetic operators only in its Integer/Integer row, which
			// declares Rational. For example, 7 divided by 2 is typed Rational.
			DefineExport("divide", divisionType, new CLDivide(), context, false);

			// mod has a single Integer/Integer signature, so an operand typed Rational, Float or
			// plain Number matches no signature listed for it.
			DefineExport("mod",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer")),
						 new CLType("Integer"))),
						 new CLMod(), context, false);
			// Two examples: 2 to the power -1 is typed Rational through the Integer/Integer row,
			// and 4 to the power 1/2 is typed Number through the Integer/Rational row.
			DefineExport("power", powerType, new CLPower(), context, false);

			// Both operands are Object, so any two values can be compared. CLEquals answers false
			// unless it gets exactly two arguments that are equal.
			DefineExport("equals",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("Object")),				 
						 new CLType("Boolean"))),
						 new CLEquals(), context, false);
			// larger reuses CLSmaller by swapping its operands, so a > b is answered as b < a.
			// Unlike equals, all four ordering comparisons require Number operands.
			DefineExport("larger",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 new CLType("Boolean"))),
						 new CLLarger(), context, false);
			// largereq negates CLSmaller's boolean answer. When the answer is symbolic, it keeps
			// the call largereq(a, b) with the operands in their given order.
			DefineExport("largereq",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 new CLType("Boolean"))),
						 new CLLargerEq(), context, false);
			DefineExport("smaller",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 new CLType("Boolean"))),
						 new CLSmaller(), context, false);
			DefineExport("smallereq",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 new CLType("Boolean"))),
						 new CLSmallerEq(), context, false);
			// notequal has the same Object/Object signature as equals, so the same operand pairs
			// type-check for both.
			DefineExport("notequal",
				 new CLSignatureSeq(
				 new CLSignature(
				 new CLTypeSeq(
				 new CLTypeSeq(
				 new CLType("Object")),
				 new CLType("Object")),
				 new CLType("Boolean"))),
				 new CLNotEqual(), context, false);

			// and, or and not accept both Boolean and Integer operands, with the result of the
			// same kind.
			DefineExport("and",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Boolean")),
						 new CLType("Boolean")),
						 new CLType("Boolean"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer")),
						 new CLType("Integer"))),
						 new CLAnd(), context, false);
			DefineExport("or",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Boolean")),
						 new CLType("Boolean")),
						 new CLType("Boolean"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer")),
						 new CLType("Integer"))),
						 new CLOr(), context, false);
			DefineExport("not", 
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Boolean")),
						 new CLType("Boolean"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer"))),
						 new CLNot(), context, false);

			// Only the left operand must be a String. The right may be any Object.
			DefineExport("concat",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("String")),
						 new CLType("Object")),
						 new CLType("String"))),
						 new CLConcat(), context, false);
			// yield's signature holds a single Object type with no CLTypeSeq, the same shape as
			// ProgramStop and SaveData in the coachlang package.
			DefineExport("yield", new CLSignatureSeq(new CLSignature(new CLType("Object"))), new CLYield(), context, false);

			// re, img and conjugate share complexPartType. CLImg returns the integer 0 for an
			// Integer or Rational and 0.0 for a double, and CLConjugate returns a real number
			// unchanged. Either way the result keeps the argument's type, as the signature
			// declares.
			DefineExport("re", complexPartType, new CLRe(), context, false);
			DefineExport("img", complexPartType, new CLImg(), context, false);
			DefineExport("conjugate", complexPartType, new CLConjugate(), context, false);
			// phiType has no Integer or Rational rows, so for those arguments only the Number row
			// applies and the result is typed Number.
			DefineExport("phi", phiType, new CLPhi(), context, false);

			// Type hierarchy: Integer, Float and Rational sit under Number, and Number, Boolean
			// and String sit under Object.
			CLType typeType = new CLType("Type", "Object");

			// Each type name is exported with typeType as its type. Its value is a CLType that
			// carries the name of its parent. Object lists itself as its own parent.
			DefineExport("Object", typeType, new CLType("Object", "Object"), context, false);
			DefineExport("Number", typeType, new CLType("Number", "Object"), context, false);
			DefineExport("Integer", typeType, new CLType("Integer", "Number"), context, false);
			DefineExport("Float", typeType, new CLType("Float", "Number"), context, false);
			DefineExport("Rational", typeType, new CLType("Rational", "Number"), context, false);
			DefineExport("Boolean", typeType, new CLType("Boolean", "Object"), context, false);
			DefineExport("String", typeType, new CLType("String", "Object"), context, false);

			// The returned scope is the same object that was stored in LocalContext.
			return outerScope;
		}
	}
}
