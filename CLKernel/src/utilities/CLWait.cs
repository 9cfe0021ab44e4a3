/*
 * Implements the library operator "wait". It reads its first argument as a number of seconds,
 * blocks the calling thread that long, and sets the context's answer to that number as a float. A
 * missing or non-numeric argument raises a KernelException.
 */
using System;
using System.Collections;

namespace coach.CLKernel.utilities
{
   /// <summary>
   /// package: utilities
   /// </summary>
   [Serializable]
   public class CLWait : CLLibOperator
   {
      public CLWait() { }

      #region Methods

      public override String GetString(LangContext lang)
      {
         // build result
         return "wait";
      }

      public override Context Call(Context context, String name, CLExpressionSeq argumentValues, Context argContext)
      {
         try
         {
            IEnumerator enumerator
               = argumentValues.Expressions.GetEnumerator();

            // element 1
            if (enumerator.MoveNext())
            {
               CLExpression elt1 = (CLExpression) enumerator.Current;

               float time = 0;
               if (elt1 is CLNumberValue)
               {
                  time
                     = Convert.ToSingle(
                     CLNumberValue.GetNumber((CLNumberValue) elt1));
               }
               else
               {
                  throw new KernelException(
                     "Invalid argument of " + ToString());

               }

               // Converts seconds to milliseconds: 1.5 becomes 1500, and fractions of a
               // millisecond are cut off by the cast. Zero or a negative time makes delay return
               // at once.
               delay((long) (time*1000));

               context.Answer = new CLFloatLiteral(time);
            }
            else
            {
               throw new KernelException();
            }
         }
         catch (System.InvalidCastException e)
         {
            throw new KernelException();
         }

         // The answer is set on the context passed in; the returned context is a new one with an
         // empty name.
         return new Context("");
      }

      public static void delay(long ms)
      {
         if (ms > 0)
         {
            long finish, now;
            // The deadline is in milliseconds, and the subtracted offset cancels out because now
            // is computed the same way. After each sleep of ms milliseconds (10000 ticks each), ms
            // becomes the time still left. If a sleep is interrupted after 400 of 1000 ms, the
            // loop sleeps 600 more.
            finish =
               (System.DateTime.Now.Ticks - 621355968000000000L)
               /10000 + ms;

            now = 0;
            while (now < finish)
            {
               try
               {
                  System.Threading.Thread.Sleep(
                     new System.TimeSpan(10000 * ms));
               }
               catch (System.Threading.ThreadInterruptedException e) { };

               now = (System.DateTime.Now.Ticks - 621355968000000000L)
                  /10000;
               ms = finish - now;
            }
         }
      }

      #endregion
   }

}
