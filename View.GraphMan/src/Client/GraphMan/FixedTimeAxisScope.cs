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
      /// The scope's callers (markers, timestamps, invalid rectangles) give and take the time
      /// scale in milliseconds, while the time axis maps microseconds.
      /// </summary>
      public override double ScaleToPixel(double val)
      {
         return base.ScaleToPixel(val * 1000);
      }

      public override double PixelToScale(double val)
      {
         return base.PixelToScale(val) / 1000;
      }

      public override AxisType AxisType
      {
         get
         {
            return AxisType.FixedTimeScope;
         }
      }
   }
}
