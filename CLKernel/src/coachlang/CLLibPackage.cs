/*
 * Defines the coachlang library package. Import creates a new scope from the given context, names
 * it after the package, stores it as the package's local context, and clears any earlier exports.
 * It then defines the three command exports against the given context and returns the new scope.
 */
namespace coach.CLKernel.coachlang {
	using System;

	[Serializable()]
	public class CLLibPackage: CLLibraryPackage {
		public CLLibPackage() : base() {
			// The name keeps its quotes, in the form of a string literal.
			this.Name = "\"coachlang\"";
		}

		/// <summary>
		/// Exports the commands that call the Coach client subscribed to the kernel's root
		/// context: ProgramStop(), SaveData() and Set(column) or Set(column, row).
		/// </summary>
		public override Context Import(Context context){
			Context outerScope = context.newInstance();
			outerScope.Name = this.Name;
			this.LocalContext = outerScope;

			this.ClearExports();

			DefineExport("ProgramStop",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLType("Object"))),
						 new CLProgramStop(), context, false);
			DefineExport("SaveData",
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLType("Object"))),
						 new CLSaveData(), context, false);
			// The nested sequences pair up. The outer sequence holds two signatures, and the
			// second signature's argument types are two Integers built as a nested type sequence.
			DefineExport("Set",
						 new CLSignatureSeq(
						 new CLSignatureSeq(
						 new CLSignature(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Object"))),
						 new CLSignature(
						 new CLTypeSeq(
						 new CLTypeSeq(
						 new CLType("Integer")),
						 new CLType("Integer")),
						 new CLType("Object"))),
						 new CLSet(), context, false);

			return outerScope;
		}
	}
}
