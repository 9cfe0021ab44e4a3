import java.io.PrintStream;

/**
 * Writes the tables of the parser that CUP generated from CL.cup as the C# class parser, and its
 * terminal numbers as the C# class sym. Arguments: the two output files.
 */
public class DumpTables
{
   public static void main(String[] args) throws Exception
   {
      parser p = new parser();
      PrintStream out = new PrintStream(args[0], "UTF-8");
      out.print("namespace coach.CLKernel\n{\n   using System.Collections;\n"
         + "   using TUVienna.CS_CUP.Runtime;\n\n"
         + "   /// <summary>\n"
         + "   /// LR parser of CL. The tables are generated from CL.cup by tools/regen-parser.sh; the\n"
         + "   /// actions of the productions are in CUP_parser_actions.\n"
         + "   /// </summary>\n"
         + "   public class parser : lr_parser\n   {\n");
      table(out, "mProductionTable", p.production_table());
      table(out, "mActionTable", defaultReductions(p.action_table()));
      table(out, "mReduceTable", p.reduce_table());
      out.print("      private CUP_parser_actions mActions;\n\n"
         + "      public parser()\n      {\n         mActions = new CUP_parser_actions(this);\n      }\n\n"
         + "      public override short[][] production_table()\n      {\n         return mProductionTable;\n      }\n\n"
         + "      public override short[][] action_table()\n      {\n         return mActionTable;\n      }\n\n"
         + "      public override short[][] reduce_table()\n      {\n         return mReduceTable;\n      }\n\n"
         + "      public override Symbol do_action(int act_num, lr_parser parser, Stack stack, int top)\n"
         + "      {\n         return mActions.CUP_parser_do_action(act_num, parser, stack, top);\n      }\n\n"
         + "      public override int start_state()\n      {\n         return " + p.start_state() + ";\n      }\n"
         + "   }\n}\n");
      out.close();

      out = new PrintStream(args[1], "UTF-8");
      out.print("namespace coach.CLKernel\n{\n   /// <summary>\n"
         + "   /// Terminal numbers of CL, generated from CL.cup by tools/regen-parser.sh.\n"
         + "   /// </summary>\n   public class sym\n   {\n");
      for (int i = 0; i < sym.terminalNames.length; i++)
         out.print("      public const int " + sym.terminalNames[i] + " = " + i + ";\n");
      out.print("   }\n}\n");
      out.close();
   }

   /**
    * Makes the most frequent reduction of each action row its default (CUP's default is the
    * error), leaving out its entries: an error is then found after that reduction, at the same
    * token.
    */
   private static short[][] defaultReductions(short[][] rows)
   {
      short[][] result = new short[rows.length][];
      for (int r = 0; r < rows.length; r++)
      {
         short[] row = rows[r];
         java.util.Map<Short, Integer> count = new java.util.HashMap<Short, Integer>();
         short reduce = 0;
         for (int i = 0; i < row.length - 2; i += 2)
         {
            if (row[i + 1] < 0)
            {
               count.merge(row[i + 1], 1, Integer::sum);
               if (reduce == 0 || count.get(row[i + 1]) > count.get(reduce))
                  reduce = row[i + 1];
            }
         }
         short[] compact = new short[row.length];
         int n = 0;
         for (int i = 0; i < row.length - 2; i += 2)
         {
            if (row[i + 1] != reduce)
            {
               compact[n++] = row[i];
               compact[n++] = row[i + 1];
            }
         }
         compact[n++] = -1;
         compact[n++] = reduce;
         result[r] = java.util.Arrays.copyOf(compact, n);
      }
      return result;
   }

   /** Writes one table as a static array of rows. */
   private static void table(PrintStream out, String name, short[][] rows)
   {
      out.print("      private static readonly short[][] " + name + " = {\n");
      for (short[] row : rows)
      {
         StringBuilder line = new StringBuilder("new short[]{");
         for (int i = 0; i < row.length; i++)
            line.append(i > 0 ? "," : "").append(row[i]);
         out.print("         " + line + "},\n");
      }
      out.print("      };\n\n");
   }
}
