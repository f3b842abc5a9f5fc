/*
 * Maps a window of time that ends at a reference instant onto a pixel range for a graph axis.
 * CreateDivisions turns the requested span into a whole number of ticks per pixel, giving the
 * actual span. XTicks, Drag and Zoom(from, to) then read that actual span, so after the requested
 * span changes it only matches once CreateDivisions runs again. CreateDivisions picks a round
 * label step, aligns it at or before the reference, and walks back to the left edge. Drag and both
 * Zoom overloads move the reference or resize the span.
 */
using System;
using System.Collections;
using System.Xml;
using qualelia.Client.Data;

namespace qualelia.Client.GraphMan
{
	[Serializable]
	class ScaleTime : Scale
	{
		/// <summary>
		/// Lower limit applied to the requested span by both Zoom overloads.
		/// </summary>
		static private TimeSpan MinimumRange = TimeSpan.FromTicks(3000); // 0.3 ms

		protected DateTime reference;
		/// <summary>
		/// Starts at 1 and is recomputed by CreateDivisions as requested span divided by pixel
		/// range.
		/// </summary>
		public long     ticksPerPixel;
		protected TimeSpan  spanSoll;
		/// <summary>
		/// Requested span rounded down to a multiple of the pixel range, so each pixel covers
		/// exactly ticksPerPixel ticks.
		/// </summary>
		protected TimeSpan  spanIst;

		/// <summary>
		/// Left edge of the window: reference minus actual span; if the subtraction falls outside
		/// DateTime's range it is logged and 0 is returned.
		/// </summary>
		public virtual long XTicks { get { long ticks;
                                            try { ticks = (reference-spanIst).Ticks; }
                                            catch (Exception e) 
                                            { GraphManager.Log(true,
                                                               "reference {0} spanIst {1} - Exception: {2}", reference.ToString(),  spanIst.ToString(), e.Message);
                                                        return 0;}
                                            return ticks;        } }
		public long YTicks { get { return reference.Ticks;  } }
        public TimeRange Range { get { return new TimeRange(XTicks, YTicks); } }
		/// <summary>
		/// Moves the reference toward utcRef by whole pixels only and returns the pixel count;
		/// integer division truncates toward zero, e.g. 1000 ticks per pixel and a 2500-tick
		/// difference move 2000 ticks and return 2, while -2500 returns -2.
		/// </summary>
		public int  SetReference(DateTime utcRef)
		{
			long dTicks= (utcRef - reference).Ticks;
			long dPixel= dTicks/ticksPerPixel;

			reference += TimeSpan.FromTicks(dPixel*ticksPerPixel);
			return (int)dPixel;
		}

		public DateTime Reference   { get { return reference;   } }
		public virtual TimeSpan     RequestedSpan    { get { return spanSoll;    }
                                                  set { spanSoll=spanIst= value; } }      
		/// <summary>
		/// Ticks divided by 10 gives microseconds, since one tick is 100 ns.
		/// </summary>
		public override double X    { get { return XTicks/10; } }
		public override double Y    { get { return YTicks/10; } }       

		public ScaleTime(TimeSpan span)
		{	reference= System.DateTime.Now;
			spanSoll = spanIst= span;
			ticksPerPixel=1;
		}

		/// <summary>
		/// Compares the requested span, not the actual span or ticksPerPixel.
		/// </summary>
		public override bool Equals(object o)
		{
			ScaleTime st= o as ScaleTime;
			return (!object.ReferenceEquals(st,null) &&
					st.spanSoll==spanSoll &&
					st.bReverse==bReverse &&
					st.reference==reference );
		}
		public override bool IsEqual(Scale scale)
		{
			ScaleTime st= scale as ScaleTime;
			return (!object.ReferenceEquals(st,null) &&
				st.spanSoll==spanSoll &&
				st.bReverse==bReverse &&
				st.reference==reference );
		}
		public static bool operator==(ScaleTime s1, ScaleTime s2)
		{
			if (object.ReferenceEquals(s1, s2)) return true;
			if (object.ReferenceEquals(s1, null) || object.ReferenceEquals(s2, null)) return false;
			return s1.Equals(s2);
		}
		public static bool operator!=(ScaleTime s1, ScaleTime s2)
		{	return !(s1==s2);
		}
		/// <summary>
		/// Built only from reference ticks, which equal scales share.
		/// </summary>
		public override int GetHashCode()
		{	return (int)reference.Ticks;
		}

		public override Division[]	CreateDivisions(Axis axis, int pixelRange, out int iStart, out double tickPercentage)
		{
			if(pixelRange==0)
			{
				iStart = 0;
				tickPercentage = 0;
				return new Division[0];
			}

			ArrayList divisions= new ArrayList();
			// Example: 10 s (100,000,000 ticks) over 300 pixels gives 333,333 ticks per pixel and
			// an actual span of 99,999,900 ticks.
			ticksPerPixel= spanSoll.Ticks/pixelRange;
			spanIst= new TimeSpan(ticksPerPixel*pixelRange);

			string format = "HH:mm:ss";
			DateTime date= reference;
			DateTime start;
			TimeSpan increment;
			double tInc;

			// Under 12 s the step is span/12 in milliseconds, rounded up to the next listed step,
			// with enough fraction digits to show it; 3 s gives 250 ms and format ".ff".
			if( spanIst < TimeSpan.FromSeconds( 12 ))
			{
				// divide into with about ~ 10 ticks on axis

				// calculate proper tick resolution
				tInc= (spanIst.TotalMilliseconds / 12.0);
				if(tInc<= 0.01)
				{	
					tInc= 0.01;
					format= "HH:mm:ss.ffffff";
				}
				else if(tInc<= 0.05)
				{	
					tInc= 0.05;
					format= "HH:mm:ss.fffff";
				}
				else if(tInc<= 0.1)
				{	
					tInc= 0.1;
					format= "HH:mm:ss.ffff";
				}
                else if (tInc <= 0.5)
                {
                    tInc = 0.5;
                    format = "HH:mm:ss.ffff";
                }
				else if(tInc<=1)
				{	
					tInc= 1 ;
					format= "HH:mm:ss.fff";
				}
                else if (tInc <= 5)
                {
                    tInc = 5;
                    format = "HH:mm:ss.fff";
                }
				else if(tInc<=10)
				{	
					tInc= 10;
					format= "HH:mm:ss.ff";
				}
				else if(tInc<=50)
				{	
					tInc= 50;
					format= "HH:mm:ss.ff";
				}
				else if(tInc<=100)
				{	
					tInc= 100;
					format= "HH:mm:ss.f";
				}
				else if(tInc<=250)
				{	
					tInc= 250;
					format= "HH:mm:ss.ff";
				}
				else
				{	
					tInc= 500;
					format= "HH:mm:ss.f";
				}

				// set tick position to rounded starting values

				start = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, date.Second);

				// Steps of 1 ms or more align within the whole second by milliseconds.
				// Sub-millisecond steps align in microseconds (ticks/10); e.g. 0.05 ms becomes 50
				// µs, an increment of 500 ticks.
				int Inc= (int)tInc; 
				if( Inc >= 1)
				{
					start= new DateTime(start.Ticks + ( (date.Millisecond/Inc) * Inc * TimeSpan.TicksPerMillisecond) );
					
					increment= TimeSpan.FromMilliseconds( (int) tInc );
				}
				else
				{	int inc= (int)(tInc*1000.0);
					long ticks= (date.Ticks - start.Ticks)/10;
					start= new DateTime(start.Ticks + ( (ticks/inc) * inc) * 10 );

					increment = TimeSpan.FromTicks( (long)(tInc*10000) );
				}
			}
			else if( spanIst < TimeSpan.FromSeconds(360) )
			{
				// Between 12 s and 6 min the step is seconds/12 rounded up to 1, 5, 10 or 30; 120
				// s gives 10 s, 200 s gives 16 and so 30 s.
				int Inc= (int)(spanIst.TotalSeconds) / 12;
				if(Inc <= 1)
						Inc= 1;
				else if(Inc <= 5)
						Inc= 5;
				else if(Inc <= 10)
						Inc= 10;
				else	Inc= 30;

				// set tick position to rounded starting values
				start = new DateTime(date.Year, date.Month, date.Day, date.Hour, date.Minute, (date.Second/Inc) * Inc);
				increment= TimeSpan.FromSeconds( Inc );
			}
			else
			{
				// Same rounding in minutes; anything above 10 becomes 30, e.g. 4 hours gives 20
				// and so 30 minutes.
				int Inc= (int)(spanIst.TotalMinutes)/ 12;
				if(Inc <= 1)
					Inc= 1;
				else if(Inc <= 5)
					Inc= 5;
				else if(Inc <= 10)
					Inc= 10;
				else	Inc= 30;

				// set tick positions to rounded values
				start = new DateTime(date.Year, date.Month, date.Day, date.Hour, (date.Minute/Inc) * Inc, 0);
				increment= TimeSpan.FromMinutes( Inc);
			}

			// Fraction of the axis width covered by one step.
			tickPercentage= (double) increment.Ticks / (double) spanIst.Ticks; 
			DateTime startTime;
            try { startTime = date - spanIst; }
            catch (Exception) { startTime = DateTime.Now; }
			// Labels run from the aligned start backwards. The pixel offset from the reference is
			// mirrored unless reversed, putting later times on the right; with 300 pixels, 60 s
			// and a label 15 s back, 75 becomes 225.
			while(start >= startTime)
			{
				int itick= (int) (pixelRange* (date-start).Ticks / spanIst.Ticks);

				if (!bReverse) itick= pixelRange - itick;

				divisions.Add( new Scale.Division(itick, start.ToString(format)) );

				start-= increment;
			}

			// Counts how many steps fit between the start of the current millisecond, second or
			// hour and the reference, using integer division; e.g. second 47 with 10 s steps gives
			// 4.
			if (increment.Ticks < TimeSpan.TicksPerMillisecond)
				iStart= (int) Math.Ceiling((double)((date.Ticks - ((date.Ticks/TimeSpan.TicksPerMillisecond) * TimeSpan.TicksPerMillisecond))/increment.Ticks));
			else if(increment.Milliseconds != 0)
				iStart= (int) Math.Ceiling( (double)(date.Millisecond / increment.Milliseconds));
			else if(increment.Seconds != 0)
				iStart= (int) Math.Ceiling( (double)(date.Second / increment.Seconds));
			else
				iStart= (int) Math.Ceiling( (double)(date.Minute / increment.Minutes));

			return(Division[]) divisions.ToArray(typeof(Scale.Division));
		}

		public override bool Drag(int delta, int pixelRange)
		{
			if (bReverse) delta*= -1;
			// Pixels are converted with the actual span; 30 pixels over 300 with 60 s moves the
			// reference 6 s.
			TimeSpan span= new TimeSpan( delta*spanIst.Ticks/pixelRange);
			reference += span;
			return true;
		}

		public override void Zoom(double delta)
		{	// zoom around time center pixel

			// Each delta unit changes the span by 3% while the centre stays fixed; delta 1 on 100
			// s gives 103 s and a reference 51.5 s after the old centre.
			long zoomTicks= (long) (delta*0.03*spanSoll.Ticks);
			DateTime center= Reference.Subtract( new TimeSpan(spanSoll.Ticks/2) );
			spanSoll= TimeSpan.FromTicks( spanSoll.Ticks + zoomTicks);
			if(spanSoll<MinimumRange)
				spanSoll= MinimumRange;
			reference = center.AddTicks(spanSoll.Ticks/2);
		}		
		public override Scale Zoom(double from, double to)
		{
			// from and to are fractions of the width; the new reference is the old left edge plus
			// to times the old actual span.
			spanSoll= TimeSpan.FromTicks( (long)((to-from)*spanSoll.Ticks));
			if(spanSoll<MinimumRange)
				spanSoll= MinimumRange;
			reference = new DateTime(XTicks + (long)((to)*spanIst.Ticks));
			return this;
		}

		public override object Clone()
		{
			// The copy gets ticksPerPixel 1 and an actual span equal to the requested span until
			// its own CreateDivisions runs.
			ScaleTime st= new ScaleTime(spanSoll);
			st.reference= reference;
			st.bReverse=  bReverse;
			return st;
		}

		public override void SaveToXml(XmlTextWriter xmlOut)
		{
			// Only the requested span is written; LoadFromXml sets the reference to the current
			// time and leaves reversal at its default.
			xmlOut.WriteElementString("Timespan", spanSoll.Ticks.ToString());
		}

		static public ScaleTime LoadFromXml(XmlNode axisNode)
		{
			long Ticks= long.Parse(axisNode["Timespan"].InnerText);

			return new ScaleTime(TimeSpan.FromTicks(Ticks));
		}
	}
}
