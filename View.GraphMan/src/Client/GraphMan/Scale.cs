/*
 * Abstract base for axis scales: derived classes hold an X..Y range, build labelled tick divisions
 * for a given pixel range, handle dragging and zooming, clone themselves and write themselves to
 * XML.
 */
using System.Xml;
using System;


namespace qualelia.Client.GraphMan
{
	[Serializable]
	internal abstract class Scale : ICloneable
	{
		public bool bReverse;
		public abstract bool IsEqual(Scale scale);
		public abstract Division[] CreateDivisions(Axis axis, int pixelRange, out int iStart, out double tickPercentage);
		public abstract double X 
		{
			get;
		}
		public abstract double Y 
		{
			get;
		}
		public abstract bool Drag(int delta, int pixelRange);
		public abstract void Zoom(double delta);
		public abstract Scale Zoom(double from, double to);
		public abstract void SaveToXml(XmlTextWriter xmlOut);
		public abstract object Clone();

		#region Division
		/// <summary>
		/// One tick on an axis: its pixel position and its label text.
		/// </summary>
		public class Division
		{
			public int pos;
			public string text;
			public Division(int p, string t)
			{
				pos = p;
				text = t;
			}

		}
		#endregion
	}
}
