/*
 * Holds a linear numeric axis range as a lower bound _X and an upper bound _Y. The constructor,
 * SetXY and Zoom(delta) pass the bounds through ValidateXY, which orders them, clamps them and
 * widens ranges that are too narrow. CreateDivisions derives a round tick step from the range's
 * power of ten, maps each tick value to a pixel offset within pixelRange and formats its label in
 * fixed or scientific notation. Drag and the two Zoom methods shift or rescale the bounds in
 * place, and SaveToXml and LoadFromXml store them as Min and Max elements.
 */
using System;
using System.Xml;
using System.Collections;

namespace qualelia.Client.GraphMan
{
	[Serializable()]
	class ScaleDouble : Scale
	{
        /// <summary>
        /// Smallest width ValidateXY allows when the two bounds differ; a large centre value raises
        /// it further.
        /// </summary>
        private static readonly double LOWER_RANGE = 1E-6; // minimum range is 1e-6
		protected double _X;
		protected double _Y;
		private int precision;
		private bool bScientific;

		public override double X
		{
			get{ return _X; }
		}

        public override double Y
		{
			get{ return _Y; }
		}


		public ScaleDouble(double X,double Y)
		{
			_X = X;
			_Y = Y;
			ValidateXY();
		}

		public override bool Equals(object o)
		{
            ScaleDouble combo = o as ScaleDouble;
            return !Object.ReferenceEquals(combo, null) && combo._X == _X && combo._Y == _Y;
		}

        public override bool IsEqual(Scale scale)
        {
            return Equals(scale);
        }

		public static bool operator==(ScaleDouble s1,ScaleDouble s2)
		{
			if(Object.ReferenceEquals(s1,s2))
				return true;
			if(Object.ReferenceEquals(s1,null) || Object.ReferenceEquals(s2,null))
				return false;

			return s1.Equals(s2);
		}

		public static bool operator!=(ScaleDouble s1,ScaleDouble s2)
		{
			return !(s1==s2);
		}

		public override int GetHashCode()
		{
			// Truncates the sum of the bounds, so scales that Equals treats as equal always give
			// equal hashes.
			return (int)(_X + _Y);
		}

		public override Scale.Division[] CreateDivisions(Axis axis,int pixelRange,out int iStart,out double tickPercentage)
		{
			ArrayList alDivisions = new ArrayList();

			tickPercentage = 1.0;

            YAxis ya = axis as YAxis;
            // A Y axis with no analog entries gets no ticks at all.
            if (ya != null && ya.NrAnalog == 0)
            {
                iStart = 0;
                return new Scale.Division[0];
            }
			
			// Calculate max and min
			double max = _Y;
			double min = _X;
			double incr = (max > min)?1:-1;
			double fAbsRange = Math.Abs(max-min);
			// Example for the range 0 to 37: fAbsRange is 37, fLog is 1, fRoundedRange is 3.7 and
			// incr becomes 10 before the step choice below.
			double fLog = Math.Floor(Math.Log10(fAbsRange));
			double fRoundedRange = fAbsRange / Math.Pow(10d, fLog);
			incr *= fAbsRange / fRoundedRange;
            if (axis.DisplayMode == ScientificMode.Always)
                bScientific = true;
            else if (axis.DisplayMode == ScientificMode.Never)
                bScientific = false;
            else
			    bScientific = Math.Abs(_X) > 100000 || Math.Abs(_Y) > 100000 || fAbsRange < 0.0001;
            
			// Sets the number of decimals from the range's magnitude, so a range of 0.37 (fLog -1)
			// starts with 2 decimals.
			precision = 1 - (int) fLog;
			if (bScientific)
			{
				double d = Math.Max( Math.Abs( _X ) , Math.Abs( _Y ) );
				precision = - (int) Math.Floor( Math.Log10( incr / d ) );
			}
				
			// find a division value that will give a nice round nr when used on a log10 scale
			if (fRoundedRange <= 1.25)
			{
				// Continuing the example, 3.7 falls below 6, so incr is halved from 10 to 5 and
				// the ticks are 0, 5, 10, ..., 35.
				incr *= 0.1; // 0 to 1
			}
			else if (fRoundedRange < 2.5)
			{
				incr *= 0.25; // 0 to 2.5
				++precision;
			}
			else if (fRoundedRange < 6)
			{
				incr *= 0.5; // 0 to 6
			}
			else
			{
				incr *= 1; // 0 to 9
				--precision;
			}
			// Negative digit counts are not valid in the format string, so they are raised to 0.
			precision = Math.Max(0,precision);
		
			// With a positive step, the first tick is the smallest multiple of incr not below _X;
			// for example, _X = 3 with incr 5 gives 5.
			double fValue = incr * Math.Ceiling(_X/incr);
			// Fraction of the full range covered by one step, 5/37 ≈ 0.135 in the example.
			tickPercentage = (float)(incr/fAbsRange);
            
			if (incr < 0)
				fAbsRange *= -1;

			string format;
			if (bScientific)
				format = "{0:e" + precision + "}";
			else
				format = "{0:f" + precision + "}";

            for (double i = fValue; (incr > 0) ? (i <= _Y) : (i >= _Y); i += incr)
			{
				// Proportional pixel offset from _X: with pixelRange 370, tick 5 on the range 0 to
				// 37 lands at 50.
				int x = (int)((pixelRange * (i - _X)) / fAbsRange);
				string s;

                s = string.Format(format, i);
                
				alDivisions.Add(new Scale.Division(x, qualelia.Utility.TextFormatter.RemoveZeros(s)));
			}

            // Index of the first tick counted in steps from zero, for example ceil(3/5) = 1.
            if (incr != 0)
                iStart = (int)Math.Ceiling(_X / incr);
            else
                iStart = 0;

            return (Scale.Division[])alDivisions.ToArray(typeof(Scale.Division));
		}

		public override bool Drag(int delta,int pixelRange)
		{
			// Converts the pixel delta into value units while keeping the width: a delta of 10
			// over 370 pixels on a width of 37 shifts both bounds by 1.
			double d = (delta * (_Y - _X))/pixelRange;
            _X += d;
            _Y += d;
			return true;
		}

		public override void Zoom(double delta)
		{
            // Each unit of delta moves each bound out by 3% of the width, so 0 to 100 with delta 1
            // becomes -3 to 103; a negative delta narrows the range.
            double d = delta * 0.03 * (_Y - _X);
            _X -= d;
            _Y += d;
            ValidateXY();
		}

        public override Scale Zoom(double from, double to)
        {
            // from and to are fractions of the current range, so 0.25 and 0.5 on 0 to 100 give 25
            // to 50.
            double d0 = _X + (_Y - _X) * from;
            double d1 = _X + (_Y - _X) * to;

            SetXY(d0, d1);

            return this;
        }

		public override object Clone()
		{
			return new ScaleDouble(_X,_Y);
		}

        public virtual bool SetXY(double x, double y)
        {
            double OldX = _X;
            double OldY = _Y;
            _X = x;
            _Y = y;
            // The comparison below sees the values after validation, so a request that ValidateXY
            // reverts to the old bounds reports no change.
            ValidateXY();
            // return true when changed, so a caller can check
            return OldX != _X || OldY != _Y;
        }

        protected void ValidateXY()
        {
            double fSwap;
            if (_X > _Y)
            {
                fSwap = _Y;
                _Y = _X;
                _X = fSwap;
            }
            // limit between -1e30 and 1e30
            _X = Math.Max(-1e30, Math.Min(1e30, _X));
            _Y = Math.Max(-1e30, Math.Min(1e30, _Y));
            double MinRange = LOWER_RANGE;
            double Center = (_X + _Y) / 2;
            // Identical bounds get a width of at least 1 or 1% of the centre: 500 and 500 become
            // 497.5 to 502.5.
            if (_X == _Y)
            {
                MinRange = Math.Max(1, Math.Abs(Center) / 100);
            }
            else
            {
                MinRange = Math.Max(MinRange, Math.Abs(Center) < 1E-30 ? 1E-30 : Math.Abs(Center) / 1E5);
            }
            double Range = Math.Abs(_X - _Y);
            double RangeCorr = Math.Max(Range, MinRange);
            double fNewMin = Center - RangeCorr * 0.5;
            double fNewMax = Center + RangeCorr * 0.5;
            if (fNewMin < -1e35)
            {
                _X = -1e35;
                _Y = fNewMin + RangeCorr;
            }
            else if (fNewMax > 1e35)
            {
                _Y = 1e35;
                _X = _Y - RangeCorr;
            }
            else if (Range < MinRange)
            {
                if (_X <= _Y)
                {
                    _X = fNewMin;
                    _Y = fNewMax;
                }
                else
                {
                    _X = fNewMax;
                    _Y = fNewMin;
                }
            }
        }

        public override void SaveToXml(XmlTextWriter xmlOut)
        {
            xmlOut.WriteElementString("Min", X.ToString(GraphManager.NI));
            xmlOut.WriteElementString("Max", Y.ToString(GraphManager.NI));
        }

        public static ScaleDouble LoadFromXml(XmlNode axisNode)
        {
            double min = qualelia.Utility.XmlHelper.LoadElementDouble(axisNode, "Min", -1);
            double max = qualelia.Utility.XmlHelper.LoadElementDouble(axisNode, "Max", 1);
            // Going through the constructor runs ValidateXY on the loaded values.
            return new ScaleDouble(min, max);
        }
	}
}
