// Stand-in for the IBAFILESLib COM data file reader (QualeliaFileClass, QualeliaChannelReader): the
// members the client's file playback calls, reading a recorded data file written as plain text.
//
// File format: text, one "key=value" a line; numbers use '.' as decimal point; empty lines and
// lines starting with ';' are skipped.
// - The lines before the first section are the file infos that QualeliaFileClass.QueryInfoByName
//   answers: clk (the sample clock period in seconds), frames (the number of clock periods the
//   file lasts) and Module_name_<m> (the name of module m, 0..31).
// - Each channel is a section headed by its id: [m:s] for analog signal s of module m, [m.s] for a
//   digital one (MakeAnalogId and MakeDigitalId build these ids). Its lines are the channel infos
//   that QualeliaChannelReader.QueryInfoByName answers: name, unit, $PDA_Tbase (the channel's time
//   base in seconds), start (the first sample's offset from the file start in milliseconds,
//   default 0) and samples (the values, one per time base, separated by blanks; 0 or 1 for a
//   digital channel).
// Example:
//   clk=0.001
//   frames=10000
//   Module_name_0=Press
//   [0:0]
//   name=Pressure
//   unit=bar
//   $PDA_Tbase=0.1
//   samples=1 1.5 2 2.5
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;

namespace IBAFILESLib
{
	public class QualeliaFileClass
	{
		Dictionary<string, string> infos = new Dictionary<string, string>();
		Dictionary<string, QualeliaChannelReader> channels = new Dictionary<string, QualeliaChannelReader>();

		public void Open(string fileName)
		{
			Close();
			Dictionary<string, string> section = infos;
			string[] lines = File.ReadAllLines(fileName);
			for (int i = 0; i < lines.Length; i++)
			{
				string line = lines[i].Trim();
				if (line.Length == 0 || line[0] == ';')
					continue;
				if (line[0] == '[' && line.EndsWith("]"))
				{
					QualeliaChannelReader reader = new QualeliaChannelReader(line.Contains("."));
					channels[line] = reader;
					section = reader.infos;
					continue;
				}
				int eq = line.IndexOf('=');
				if (eq <= 0)
					throw new FormatException(String.Format("{0}({1}): key=value expected", fileName, i + 1));
				section[line.Substring(0, eq).Trim()] = line.Substring(eq + 1).Trim();
			}
		}

		public void Close()
		{
			infos.Clear();
			channels.Clear();
		}

		public string QueryInfoByName(string name)
		{
			return Lookup(infos, name);
		}

		public string MakeAnalogId(int module, int signal)
		{
			return "[" + module + ":" + signal + "]";
		}

		public string MakeDigitalId(int module, int signal)
		{
			return "[" + module + "." + signal + "]";
		}

		/// <summary>
		/// Gives null for a channel the file does not hold.
		/// </summary>
		public void QueryChannelById(string id, ref QualeliaChannelReader reader)
		{
			channels.TryGetValue(id, out reader);
		}

		internal static string Lookup(Dictionary<string, string> infos, string name)
		{
			string value;
			if (!infos.TryGetValue(name, out value))
				throw new ArgumentException("Unknown info: " + name, "name");
			return value;
		}
	}

	public class QualeliaChannelReader
	{
		internal Dictionary<string, string> infos = new Dictionary<string, string>();
		bool digital;

		internal QualeliaChannelReader(bool digital)
		{
			this.digital = digital;
		}

		public string QueryInfoByName(string name)
		{
			return QualeliaFileClass.Lookup(infos, name);
		}

		public int IsDigital()
		{
			return digital ? 1 : 0;
		}

		/// <summary>
		/// Gives the time base in seconds, the start offset in milliseconds and the samples as a
		/// float[].
		/// </summary>
		public void QueryTimebasedData(ref float timebase, ref float startTime, ref object data)
		{
			string start, samples;
			timebase = Number(QueryInfoByName("$PDA_Tbase"));
			startTime = infos.TryGetValue("start", out start) ? Number(start) : 0;
			infos.TryGetValue("samples", out samples);
			string[] parts = (samples ?? "").Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
			float[] values = new float[parts.Length];
			for (int i = 0; i < parts.Length; i++)
				values[i] = Number(parts[i]);
			data = values;
		}

		static float Number(string text)
		{
			return float.Parse(text, CultureInfo.InvariantCulture);
		}
	}
}
