using System;

namespace coach.CLKernel
{
   /// <summary>
   /// A generated function: name, return type, argument list and body code.
   /// </summary>
   public class EPLFunction
   {
      private String mName;
      public virtual String Name
      {
         get
         {
            return mName;
         }
      }

      private String mReturnType;
      public virtual String ReturnType
      {
         get
         {
            return mReturnType;
         }
      }

      /// <summary>
      /// The argument list as the target writes it, e.g. "int x, int y".
      /// </summary>
      private String mArguments;
      public virtual String Arguments
      {
         get
         {
            return mArguments;
         }
      }

      private EPLCode mBody;
      public virtual EPLCode Body
      {
         set
         {
            mBody = value;
         }

         get
         {
            return mBody;
         }
      }

      public EPLFunction()
      {
      }

      public EPLFunction(String name, String returnType, String arguments, EPLCode body)
      {
         mName = name;
         mReturnType = returnType;
         mArguments = arguments;
         mBody = body;
      }
   }
}
