namespace coach.CLKernel.math {
	using System;

	[Serializable()]
	public class CLLibPackage: CLLibraryPackage {
		public CLLibPackage() : base() {
			// The name includes the quote characters.
			this.Name = "\"math\"";
		}

		public override Context Import(Context context){
			Context outerScope = context.newInstance();
			outerScope.Name = this.Name;
			this.LocalContext = outerScope;

			// Used by the elementary functions. Any Number gives Number, so exact arguments keep
			// exact results such as sin(Pi/3) = (1/2)*sqrt(3); a Float gives Float.
			CLSignatureSeq functionType = new CLSignatureSeq(
				new CLSignatureSeq(
				new CLSignature(
				new CLTypeSeq(
				new CLType("Number")),
				new CLType("Number"))),
				new CLSignature(
				new CLTypeSeq(
				new CLType("Float")),
				new CLType("Float")));

			// Used by abs. The result keeps the argument's type for Integer, Rational and Float.
			CLSignatureSeq absType = new CLSignatureSeq(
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

			// Used by max. Integer with Integer gives Integer, any mix of Integer and Rational
			// gives Rational, a Float on either side gives Float, and Number with Number is the
			// general fallback.
			CLSignatureSeq maxType = new CLSignatureSeq(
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

			// Exports are cleared first, so this import registers exactly the definitions below.
			this.ClearExports();

			DefineExport("sin", functionType, new CLSin(), context, false);
			DefineExport("cos", functionType, new CLCos(), context, false);
			DefineExport("tan", functionType, new CLTan(), context, false);
			DefineExport("asin", functionType, new CLArcSin(), context, false);
			DefineExport("acos", functionType, new CLArcCos(), context, false);
			DefineExport("sinh", functionType, new CLSinh(), context, false);
			DefineExport("cosh", functionType, new CLCosh(), context, false);
			DefineExport("acosh", functionType, new CLArcCosh(), context, false);
			DefineExport("atanh", functionType, new CLArcTanh(), context, false);
			DefineExport("sqrt", functionType, new CLSqrt(), context, false);
			DefineExport("log", functionType, new CLLog(), context, false);
			DefineExport("exp", functionType, new CLExp(), context, false);
			DefineExport("abs", absType, new CLAbs(), context, false);
			DefineExport("max", maxType, new CLMax(), context, false);

			// The constants are symbols of type Number; a cast to Float gives their value.
			DefineExport("Pi", new CLType("Number"), new CLPi(), context, false);
			DefineExport("e", new CLType("Number"), new CLE(), context, false);

			return outerScope;
		}
	}
}
