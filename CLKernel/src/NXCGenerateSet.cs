namespace coach.CLKernel
{
   /// <summary>
   /// Generate set for the LEGO targets: NXC for the NXT and NQC for the RCX and RCX2.
   /// </summary>
   public class NXCGenerateSet : EPLGenerateSet
   {
      /// <summary>
      /// Interface types of the RCX targets, written in NQC.
      /// </summary>
      public const int LEGO_TYPE_RCX = 1;
      public const int LEGO_TYPE_RCX2 = 2;

      /// <summary>
      /// The target interface; 0, the default, is the NXT.
      /// </summary>
      private int mInterfaceType;
      public virtual int InterfaceType
      {
         get
         {
            return mInterfaceType;
         }
      }

      /// <summary>
      /// True for the RCX targets, which are written in NQC.
      /// </summary>
      public virtual bool IsRCX
      {
         get
         {
            return mInterfaceType == LEGO_TYPE_RCX || mInterfaceType == LEGO_TYPE_RCX2;
         }
      }

      public NXCGenerateSet()
      {
      }

      public NXCGenerateSet(int interfaceType)
      {
         mInterfaceType = interfaceType;
      }
   }
}
