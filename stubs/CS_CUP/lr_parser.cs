// Stand-in for the lr_parser class of the CS CUP runtime, with what its callers use (the generated
// parser, its actions, Kernel.DoParse and ParseErrorStream).
using System;
using System.Collections;

namespace TUVienna.CS_CUP.Runtime
{
   /// <summary>
   /// Table-driven LR parser. A subclass supplies the tables and the actions. A row of the action
   /// table holds pairs of terminal and action ending in the pair -1 and the default action; an
   /// action k &gt; 0 shifts to state k-1, k &lt; 0 reduces by production -k-1 and 0 is a syntax
   /// error. A row of the reduce table holds pairs of nonterminal and the state to go to. A
   /// production row holds its left side and the length of its right side.
   /// </summary>
   public abstract class lr_parser
   {
      private Scanner mScanner;

      /// <summary>
      /// Parse stack, the start symbol at its bottom. The actions read it bottom up through
      /// mStack, so the top of the stack is the element at index Count-1.
      /// </summary>
      private Stack mStack = new Stack();

      private bool mDoneParsing;

      public abstract short[][] production_table();

      public abstract short[][] action_table();

      public abstract short[][] reduce_table();

      /// <summary>
      /// Runs the action of a production on the stack whose top is at index top and returns its
      /// left side.
      /// </summary>
      public abstract Symbol do_action(int act_num, lr_parser parser, Stack stack, int top);

      public abstract int start_state();

      public virtual void setScanner(Scanner s)
      {
         mScanner = s;
      }

      /// <summary>
      /// Called by the action of the start production: the input is accepted.
      /// </summary>
      public virtual void done_parsing()
      {
         mDoneParsing = true;
      }

      /// <summary>
      /// Parses the scanner's input and returns the start symbol, whose value is the action's
      /// result. A syntax error writes the line " at character N of input" to Console.Error, N
      /// being the left position of the offending token, and throws.
      /// </summary>
      public virtual Symbol parse()
      {
         return Parse(false);
      }

      /// <summary>
      /// Like parse, writing each shift and reduction to Console.Out.
      /// </summary>
      public virtual Symbol debug_parse()
      {
         return Parse(true);
      }

      private Symbol Parse(bool debug)
      {
         short[][] productions = production_table();
         Symbol lhs = null;
         Symbol start = new Symbol(0, 0, 0, null);
         start.parse_state = start_state();
         mStack.Clear();
         mStack.Push(start);
         mDoneParsing = false;

         Symbol token = mScanner.next_token();
         while (!mDoneParsing)
         {
            int act = Lookup(action_table()[((Symbol) mStack.Peek()).parse_state], token.sym);
            if (act > 0)
            {
               if (debug)
                  Console.Out.WriteLine("shift " + token.sym + " to state " + (act - 1));
               token.parse_state = act - 1;
               mStack.Push(token);
               token = mScanner.next_token();
            }
            else if (act < 0)
            {
               int prod = -act - 1;
               if (debug)
                  Console.Out.WriteLine("reduce by production " + prod);
               lhs = do_action(prod, this, mStack, mStack.Count - 1);
               for (int i = 0; i < productions[prod][1]; i++)
                  mStack.Pop();
               lhs.parse_state = Lookup(reduce_table()[((Symbol) mStack.Peek()).parse_state],
                  productions[prod][0]);
               mStack.Push(lhs);
            }
            else
            {
               Console.Error.WriteLine(" at character " + token.left + " of input");
               throw new Exception("Syntax error at character " + token.left);
            }
         }
         return lhs;
      }

      /// <summary>
      /// The entry of a table row for a symbol, or the row's default.
      /// </summary>
      private static int Lookup(short[] row, int symbol)
      {
         int i = 0;
         while (row[i] != symbol && row[i] != -1)
            i += 2;
         return row[i + 1];
      }
   }
}
