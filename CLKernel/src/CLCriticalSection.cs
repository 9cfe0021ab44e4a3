using System;

namespace coach.CLKernel
{
   /// <summary>
   /// Block whose body runs under a lock, so no two critical sections run at the same time, on
   /// any queue or thread.
   /// </summary>
   [Serializable]
   public class CLCriticalSection : CLStatement
   {
      /// <summary>
      /// The lock that all critical sections share.
      /// </summary>
      private static object mLock = new Object();

      private CLStatement mBody;

      public CLCriticalSection(CLStatement body)
      {
         mBody = body;
      }

      protected internal override Context Execute(Context context)
      {
         lock (mLock)
         {
            if (mBody != null)
            {
               mBody.execute(context);
            }
         }
         return context;
      }

      public override CLType TypeEvaluate(Context context)
      {
         if (mBody != null)
         {
            return mBody.TypeEvaluate(context);
         }
         return null;
      }

      public override String GetString(LangContext lang)
      {
         String ret = lang.Get("TRIGGERSAFE") + " " + lang.Get("DO") + "\n";
         if (mBody != null)
         {
            ret += LangContext.Indent(mBody.GetString(lang)) + "\n";
         }
         return ret + lang.Get("ENDDO");
      }

      /// <summary>
      /// Java locks the program object around the body ("synchronized (this) { ... }"); the
      /// other targets get the body alone.
      /// </summary>
      public override EPLCode GenerateEPL(EPLGenerateSet set, EPLFile file, EPLClass cls, EPLCode code)
      {
         EPLCode body = new EPLCode();
         if (mBody != null)
         {
            body = mBody.GenerateEPL(set, file, cls, code);
         }
         if (set is JavaGenerateSet)
         {
            EPLCode ret = new EPLCode();
            ret.AddLine("synchronized (this) {");
            body.IncGlobalIndent();
            ret.AddCode(body);
            ret.AddLine("}");
            return ret;
         }
         return body;
      }
   }
}
