/*
 * Gives each terminal of the CL grammar its own integer constant. The 80 values run from 0 to 79
 * with no gaps or repeats, so a terminal number can index an array of 80 entries and names exactly
 * one terminal. Being const, these values are copied into each assembly that uses them when that
 * assembly is built. A renumbering therefore reaches those assemblies only after they are rebuilt
 * as well.
 */
namespace coach.CLKernel
{
   /// <summary>
   /// Terminal numbers of CL, generated from CL.cup by tools/regen-parser.sh.
   /// </summary>
   public class sym
   {
      /// <summary>
      /// End of input takes 0, the lowest value.
      /// </summary>
      public const int EOF = 0;
      /// <summary>
      /// The error terminal takes 1, directly after EOF, so the grammar's keywords, operators and
      /// punctuation start at 2.
      /// </summary>
      public const int error = 1;
      public const int EXPORTS = 2;
      public const int COMMA = 3;
      public const int TYPE_ASSIGN_OP = 4;
      public const int EQUALS = 5;
      public const int RATIO = 6;
      public const int ENDREDO = 7;
      public const int SMALLER = 8;
      public const int LSQUARE = 9;
      public const int RCURLY = 10;
      public const int WHILE = 11;
      public const int AND = 12;
      public const int ENDDO = 13;
      public const int ENDOPERATION = 14;
      public const int BEGINPACKAGE = 15;
      public const int FUNCTION = 16;
      /// <summary>
      /// Unary minus has its own number, 17, apart from MINUS at 21.
      /// </summary>
      public const int UMINUS = 17;
      public const int NOT = 18;
      public const int DIVIDE = 19;
      public const int LARGER = 20;
      public const int MINUS = 21;
      public const int OR = 22;
      public const int CAST_OP = 23;
      public const int END_TYPE = 24;
      public const int OPERATION = 25;
      public const int IMPORT = 26;
      public const int ENDIF = 27;
      public const int ENDPROCEDURE = 28;
      public const int DOT = 29;
      public const int SEMI_COLON = 30;
      public const int NEW_LINE = 31;
      public const int LCURLY = 32;
      public const int NEWPACKAGE = 33;
      public const int PROCEDURE = 34;
      public const int TRUE = 35;
      public const int LOCAL = 36;
      public const int UNTIL = 37;
      public const int RPAREN = 38;
      public const int ELSIF = 39;
      public const int FOR = 40;
      public const int PLUS = 41;
      public const int TYPE = 42;
      public const int EXTENDING = 43;
      public const int ELSE = 44;
      public const int DO = 45;
      public const int DEF_ASSIGN_OP = 46;
      public const int FALSE = 47;
      public const int ENDREPEAT = 48;
      public const int REPEAT = 49;
      public const int IN = 50;
      public const int VALUE_ASSIGN_OP = 51;
      public const int REDO = 52;
      public const int FLUID = 53;
      public const int RETURN = 54;
      public const int THEN = 55;
      public const int IF = 56;
      public const int RSQUARE = 57;
      public const int MOD = 58;
      public const int TIMES = 59;
      public const int ENDPACKAGE = 60;
      public const int ENDFUNCTION = 61;
      public const int LPAREN = 62;
      public const int EVENT = 63;
      public const int ENDEVENT = 64;
      public const int ADD_ASSIGN_OP = 65;
      public const int REMOVE_ASSIGN_OP = 66;
      public const int ON = 67;
      public const int TRIGGERSAFE = 68;
      public const int QUALIFIER = 69;
      public const int ANSWER = 70;
      public const int RIGHT_ARROW = 71;
      public const int POW = 72;
      public const int NULL = 73;
      public const int TYPEOF = 74;
      public const int COMPLEX_I = 75;
      /// <summary>
      /// Identifiers and the literal kinds for integer, float and string take the last four
      /// numbers, 76 to 79.
      /// </summary>
      public const int IDENTIFIER = 76;
      public const int INTEGER = 77;
      public const int FLOAT = 78;
      /// <summary>
      /// STRING holds 79, the highest value, so the count of terminals is 80.
      /// </summary>
      public const int STRING = 79;
   }
}
