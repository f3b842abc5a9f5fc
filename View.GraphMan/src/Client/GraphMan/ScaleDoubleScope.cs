/*
 * Axis scale for a scope view that is kept symmetric around zero: the constructor, SetXY and
 * LoadFromXml all turn any range into -m..m, where m is the larger magnitude. CreateDivisions puts
 * a 0 label at the centre pixel and adds ticks outward on both sides in steps of one fifth of the
 * half-range. It picks fixed or scientific format and a digit count from the size of the range.
 * Dragging is disabled.
 */
using System;
using System.Collections;
using System.Xml;

namespace qualelia.Client.GraphMan
{
	[Serializable]
	internal class ScaleDoubleScope : ScaleDouble
	{
		private int precision;
		bool bScientific;

		public ScaleDoubleScope(double X, double Y)
			: base(X, Y)
		{
			SetXY(X, Y);
		}

		#region clone
		public override object Clone()
		{
			return new ScaleDoubleScope(_X, _Y);
		}
		#endregion

		#region CreateDivisions

		public override Division[] CreateDivisions(Axis axis, int pixelRange, out int iStart, out double tickPercentage)
		{
			ArrayList divisions = new ArrayList();

			tickPercentage = 1.0f;

			YAxis yaxis = axis as YAxis;
			int pos = pixelRange / 2;
			string strValue = String.Format("{0}",0);
			divisions.Add(new Division(pos, qualelia.Utility.TextFormatter.RemoveZeros(strValue)));

			// A Y axis with no analog channels gets only the centre 0 label.
			if (yaxis != null && yaxis.NrAnalog == 0)
			{
				iStart = 0; return (Division[])divisions.ToArray(typeof(Division));
			}
			//solution: scale from _min and _max (only valid if _min and _max are different polarity...

			double scale = (_Y > _X ? 1.0f : -1.0f);
			double diff = Math.Abs(_Y);

			// prec is the decade of the half-range and num is its leading mantissa, e.g. _Y = 3.2
			// gives prec 0 and num 3.2.
			int prec = (int)Math.Floor(Math.Log10(diff));

			//find start of number
			double num = diff / Math.Pow(10.0, (double)prec);
			// The step is a fifth of the half-range, so normally five ticks fall on each side of
			// the centre; with _Y = 3.2 the step is 0.64.
			scale = diff / 5.0f;

			//scientific if forced by the axis, otherwise if number is bigger than 100.000 or smaller than 0.0001
			if (axis.DisplayMode == ScientificMode.Always)
				bScientific = true;
			else if (axis.DisplayMode == ScientificMode.Never)
				bScientific = false;
			else
				bScientific = (Math.Abs(_X) > 100000) || (Math.Abs(_Y) > 100000) || (diff < 0.0001);

			// By default the label shows one decimal past the decade, e.g. prec 0 gives 1 decimal;
			// in scientific mode the digit count comes from the step relative to the largest
			// magnitude.
			precision = 1 - prec;
			if (bScientific)
			{
				double max = Math.Max(Math.Abs(_X), Math.Abs(_Y));
				precision = -(int)(Math.Floor(Math.Log10(scale / max)));
			}

			// The mantissa adjusts the digit count: from 1.25 up to 2.5 adds one, 6 or more
			// removes one. The result is then clamped at zero.
			if (num <= 1.25)
			{
			}
			else if (num < 2.5)
			{
				precision++;
			}
			else if (num < 6.0)
			{

			}
			else
			{
				precision--;
			}

			if (precision < 0) precision = 0;

			// Because scale is diff / 5, this ratio is 0.2 for any non-zero range.
			tickPercentage = (float)(scale / diff);

			if (scale < 0)
				diff *= -1;

			string fstring = string.Format(bScientific ? "{{0:e{0}}}" : "{{0:f{0}}}", precision);
			// Ticks with positive values move away from the centre pixel in one direction, and the
			// negative ones mirror them; with pixelRange 200 and five steps, they fall at 120, 140
			// … 200 and at 80, 60 … 0.
			for (int ic = 1; ic <= (Math.Abs(diff) / Math.Abs(scale)); ic++)
			{
				pos = (int)(pixelRange / 2 + ic * (pixelRange / 2 / (Math.Abs(diff) / Math.Abs(scale))));
				strValue = string.Format(fstring, scale * ic);
				divisions.Add(new Division(pos, qualelia.Utility.TextFormatter.RemoveZeros(strValue)));
			}

			for (int ic = 1; ic <= (Math.Abs(diff) / Math.Abs(scale)); ic++)
			{
				pos = (int)(pixelRange / 2 - ic * (pixelRange / 2 / (Math.Abs(diff) / Math.Abs(scale))));
				strValue = string.Format(fstring, -1.0f * scale * ic);
				divisions.Add(new Division(pos, qualelia.Utility.TextFormatter.RemoveZeros(strValue)));
			}
				
			// e.g. _X = -3.2 and a step of 0.64 give iStart -5.
			if (scale != 0)
				iStart = (int)(Math.Ceiling(_X / scale));
			else
				iStart = 0;

			return (Division[])divisions.ToArray(typeof(Division));
		}
		#endregion

		#region SetXY
		public override bool SetXY(double x, double y)
		{
			double oldX = _X;
			double oldY = _Y;
			// Both ends become ± the larger magnitude, e.g. (-2, 5) becomes (-5, 5); the return
			// value says whether either end changed.
			_X = Math.Max(Math.Abs(x), Math.Abs(y)) * -1;
			_Y = Math.Max(Math.Abs(x), Math.Abs(y));
			ValidateXY();
			return (oldX != _X) || (oldY != _Y);
		}

		#endregion

		#region Drag
		public override bool Drag(int delta, int pixelRange)
		{
			return false;
		}
		#endregion 

		/// <summary>
		/// Reads Min and Max, which default to -1 and 1, and makes them symmetric the same way
		/// SetXY does.
		/// </summary>
		public static ScaleDoubleScope LoadFromXml(XmlNode axisNode)
		{
			double min = qualelia.Utility.XmlHelper.LoadElementDouble(axisNode, "Min", -1);
			double max = qualelia.Utility.XmlHelper.LoadElementDouble(axisNode, "Max", 1);
			double fMin = (Math.Max(Math.Abs(min), Math.Abs(max))) * -1;
			double fMax = (Math.Max(Math.Abs(min), Math.Abs(max)));
			ScaleDoubleScope s = new ScaleDoubleScope(fMin, fMax);

			return s;
		}
	}
}
