using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
   class FixedTimeAxisScope : FixedTimeAxis
   {
      public FixedTimeAxisScope(ScaleTime scale)
         : base(scale)
      {
      }

      public FixedTimeAxisScope(IBaseManager manager, ScaleTime scale)
         : base(manager, scale)
      {
      }

      public FixedTimeAxisScope(IBaseManager manager, ScaleTime scale, bool adjustScale)
         : base(manager, scale, adjustScale)
      { 
      }

      /// <summary>
      /// The only override, so this axis behaves exactly like FixedTimeAxis except where callers
      /// check AxisType.
      /// </summary>
      public override AxisType AxisType
      {
         get
         {
            return AxisType.FixedTimeScope;
         }
      }
   }
}
