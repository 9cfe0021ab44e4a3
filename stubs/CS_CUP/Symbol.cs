// Stand-in for the Symbol class of the CS CUP runtime, with what its callers use (the scanner, the
// parser actions, Kernel.DoParse and lr_parser).
namespace TUVienna.CS_CUP.Runtime
{
   /// <summary>
   /// A terminal or nonterminal on its way through the parser: its number, the character
   /// positions it spans and the value it carries.
   /// </summary>
   public class Symbol
   {
      /// <summary>Number of the terminal or nonterminal.</summary>
      public int sym;

      /// <summary>Parser state reached when the symbol was pushed on the parse stack.</summary>
      public int parse_state;

      /// <summary>Offset of the first character in the input.</summary>
      public int left;

      /// <summary>Offset after the last character in the input.</summary>
      public int right;

      /// <summary>Value carried: a token's text or a tree element built by an action.</summary>
      public object value;

      public Symbol(int sym, int left, int right, object value)
      {
         this.sym = sym;
         this.left = left;
         this.right = right;
         this.value = value;
      }
   }
}
