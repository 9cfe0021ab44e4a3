/*
 * Holds the literal keywords and symbols of the language as case-sensitive constants, so "While"
 * does not match WHILE. Several constants share the same text: RATIO and DIVIDE are "/", UMINUS
 * and MINUS are "-", and COMMA and DELIMITER are ",", so the text alone never tells them apart.
 * Some longer symbols begin with shorter ones, such as "::" and ":=" with ":", "==" with "=", and
 * "->" and "-=" with "-".
 */
namespace coach.CLKernel
{
	using System;

	/// <summary>
	/// Fundamental string values for scanning ECL code.
	/// NOTE: This class is CASE-SENSITIVE!
	/// </summary>

	public class ScanStrings
	{
		public const System.String EXPORTS = "exports";
		public const System.String COMMA = ",";
		public const System.String TYPE_ASSIGN_OP = ":";
        public const System.String EQUALS = "=";
		public const System.String RATIO = "/";
		public const System.String ENDREDO = "endredo";
		public const System.String SMALLER = "<";
        /// <summary>
        /// The constant name is lowercase, unlike all the others.
        /// </summary>
        public const System.String error = "error!";
        public const System.String LSQUARE = "[";
        public const System.String RCURLY = "}";
        public const System.String WHILE = "while";
        /// <summary>
        /// EOF is a null reference, not a string, so it must be compared with == rather than by
        /// calling a method on it.
        /// </summary>
        public const System.String EOF = null;
        public const System.String AND = "and";
        public const System.String ENDDO = "enddo";
        public const System.String ENDOPERATION = "endoperation";
        public const System.String BEGINPACKAGE = "beginpackage";
        public const System.String FUNCTION = "function";
        public const System.String UMINUS = "-";
        public const System.String NOT = "not";
        public const System.String DIVIDE = "/";
        public const System.String LARGER = ">";
        public const System.String MINUS = "-";
        public const System.String OR = "or";
        /// <summary>
        /// Starts with TYPE_ASSIGN_OP, so anything matching text must try "::" before ":" or it
        /// would read two type-assign operators.
        /// </summary>
        public const System.String CAST_OP = "::";
        public const System.String END_TYPE = "endtype";
		public const System.String OPERATION = "operation";
        public const System.String IMPORT = "import";
        public const System.String ENDIF = "endif";
        public const System.String ENDPROCEDURE = "endprocedure";
        public const System.String DOT = ".";
        public const System.String SEMI_COLON = ";";
        /// <summary>
        /// Holds a semicolon followed by a line break, not a bare line break.
        /// </summary>
        public const System.String NEW_LINE = ";\n";
        public const System.String LCURLY = "{";
        public const System.String NEWPACKAGE = "package";
        public const System.String PROCEDURE = "procedure";
        public const System.String TRUE = "true";
        public const System.String LOCAL = "local";
        public const System.String UNTIL = "until";
        public const System.String RPAREN = ")";
        public const System.String ELSIF = "elsif";
        public const System.String FOR = "for";
        public const System.String PLUS = "+";
        public const System.String TYPE = "type";
        public const System.String EXTENDING = "extending";
        public const System.String ELSE = "else";
        public const System.String DO = "do";
        /// <summary>
        /// Starts with EQUALS; VALUE_ASSIGN_OP starts with TYPE_ASSIGN_OP in the same way.
        /// </summary>
        public const System.String DEF_ASSIGN_OP = "==";
        public const System.String FALSE = "false";
        public const System.String ENDREPEAT = "endrepeat";
        public const System.String REPEAT = "repeat";
        public const System.String IN = "in";
        public const System.String VALUE_ASSIGN_OP = ":=";
        public const System.String REDO = "redo";
        public const System.String FLUID = "fluid";
        public const System.String RETURN = "return";
        public const System.String THEN = "then";
        public const System.String IF = "if";
        public const System.String RSQUARE = "]";
        public const System.String MOD = "%";
        public const System.String TIMES = "*";
        public const System.String ENDPACKAGE = "endpackage";
        public const System.String ENDFUNCTION = "endfunction";
        public const System.String LPAREN = "(";
        public const System.String EVENT = "event";
        public const System.String ENDEVENT = "endevent";
        public const System.String ADD_ASSIGN_OP = "+=";
        public const System.String REMOVE_ASSIGN_OP = "-=";
        public const System.String ON = "on";
        public const System.String TRIGGERSAFE = "triggersafe";
        public const System.String QUALIFIER = "@";
        /// <summary>
        /// Begins with MOD, so "%%" read one character at a time would give two MOD symbols.
        /// </summary>
        public const System.String ANSWER = "%%";
        public const System.String RIGHT_ARROW = "->";
        public const System.String POW = "^";
        /// <summary>
        /// COMPLEX_I is the imaginary unit.
        /// </summary>
        public const System.String COMPLEX_I = "i";
        /// <summary>
        /// DELIMITER separates the items of a list when a program is printed, like COMMA.
        /// </summary>
        public const System.String DELIMITER = ",";
        /// <summary>
        /// The keyword text "null", unlike EOF, which holds no string at all.
        /// </summary>
        public const System.String NULL = "null";
        public const System.String TYPEOF = "typeof";
        
        /// <summary>
        /// Every member is const and so static, which leaves instances nothing to hold; the
        /// constants are reached through the class name.
        /// </summary>
        public ScanStrings()
		{
		}
	}
}
