namespace coach.CLKernel.utilities {
	using System;

	[Serializable()]
	public class CLLibPackage: CLLibraryPackage {
		public CLLibPackage() : base() {
			// The name includes the quote characters.
			this.Name = "\"utilities\"";
		}

		public override Context Import(Context context){
			Context outerScope = context.newInstance();
			outerScope.Name = this.Name;
			this.LocalContext = outerScope;

			// A list of unknown length: the index carries neither a number nor a name.
			CLType integerList = new CLType("Integer", new CLIndexSeq(new CLIndex()));
			CLType floatList = new CLType("Float", new CLIndexSeq(new CLIndex()));
			CLType numberList = new CLType("Number", new CLIndexSeq(new CLIndex()));

			// Exports are cleared first, so this import registers exactly the definitions below.
			this.ClearExports();

			// clear() empties the context, clear(x) removes x; the operator itself is the answer.
			DefineExport("clear",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLType("Object"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("Object"))),
						 new CLClear(), context, false);
			DefineExport("DebugFileClear",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("String")),
						 new CLType("String"))),
						 new CLDebugFileClear(), context, false);
			DefineExport("length",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("Integer"))),
						 new CLLength(), context, false);
			DefineExport("LoadPackageFromEPL",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("String")),
						 new CLType("String"))),
						 new CLLoadPackageFromEPL(), context, false);

			// rangeSize takes (start), (start, size) or (start, end, size). Its elements are
			// integers or floats, depending on whether the steps come out whole.
			DefineExport("rangeSize",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Number")),
						 numberList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 numberList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 new CLType("Number")),
						 numberList)),
						 new CLRangeSize(), context, false);

			// rangeStep takes (end), (start, end) or (start, end, step). Integer arguments give
			// a list of Integer, any other numbers a list of Float.
			DefineExport("rangeStep",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Number")),
						 floatList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 floatList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number")),
						 new CLType("Number")),
						 floatList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 integerList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer")),
						 integerList)),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer")),
						 new CLType("Integer")),
						 integerList)),
						 new CLRangeStep(), context, false);
			DefineExport("rank",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("Integer"))),
						 new CLRank(), context, false);

			// setAttribute(operator, index, value); the operator itself is the answer.
			DefineExport("setAttribute",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("Integer")),
						 new CLType("String")),
						 new CLType("Object"))),
						 new CLSetAttribute(), context, false);

			// A Number stays a Number; any other expression is returned as it is.
			DefineExport("simplify",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("Object"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Number"))),
						 new CLSimplify(), context, false);

			// SubscribeToPackageContext(package) or SubscribeToPackageContext(package, hideList).
			DefineExport("SubscribeToPackageContext",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("String")),
						 new CLType("String"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("String")),
						 new CLType("Object")),
						 new CLType("String"))),
						 new CLSubscribeToPackageContext(), context, false);
			DefineExport("typeOf",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Object")),
						 new CLType("String"))),
						 new CLTypeOf(), context, false);

			// wait(seconds) answers the time waited.
			DefineExport("wait",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Number")),
						 new CLType("Float"))),
						 new CLWait(), context, false);

			return outerScope;
		}
	}
}
