// Stand-in for the PadtOnlineServerLib COM interop assembly (jalvolio.PadtOnlineServer.1, the local
// logic runtime's online server): the members the client's logic server calls. The runtime's
// sessions are read from the text file named by the environment variable PADT_ONLINE_SESSIONS;
// without it the server object reports that its class is not registered, as COM would.
//
// Sessions file: one variable a line, "<session> <program number> <type> <instance path>", fields
// separated by blanks; empty lines and lines starting with ';' are skipped. Example:
//   Line1 1 REAL Main.Level
//   Line1 1 BOOL Main.Pump
//   Line1 2 INT  Counter.Count
// The runtime samples the variables every 100 ms: BOOL toggles every second, REAL and LREAL run a
// sine wave between 0 and 100 with a 10 s period, the integer types count from 0 to 99 ten times a
// second (each variable shifted by its place in the table).
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;

namespace PadtOnlineServerLib
{
	public struct tPADT_VarTab_Entry
	{
		public short wType;
		public string bstrInstancePath;
		public short wPgmNr;
	}

	public class PadtOnlineServerClass
	{
		List<string> names = new List<string>();
		Dictionary<string, List<tPADT_VarTab_Entry>> sessions = new Dictionary<string, List<tPADT_VarTab_Entry>>();
		int next;

		public PadtOnlineServerClass()
		{
			string file = Environment.GetEnvironmentVariable("PADT_ONLINE_SESSIONS");
			if (String.IsNullOrEmpty(file) || !File.Exists(file))
				throw new COMException("Class not registered: jalvolio.PadtOnlineServer.1", unchecked((int)0x80040154));
			foreach (string text in File.ReadAllLines(file))
			{
				string line = text.Trim();
				if (line.Length == 0 || line[0] == ';')
					continue;
				string[] fields = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
				tPADT_VarTab_Entry entry = new tPADT_VarTab_Entry();
				entry.wType = (short)Array.IndexOf(PadtOnlineSession.TypeNames, fields.Length == 4 ? fields[2].ToUpper() : null);
				if (entry.wType <= 0)
					throw new FormatException(file + ": '<session> <program number> <type> <instance path>' expected: " + line);
				entry.wPgmNr = short.Parse(fields[1]);
				entry.bstrInstancePath = fields[3];
				if (!sessions.ContainsKey(fields[0]))
				{
					names.Add(fields[0]);
					sessions.Add(fields[0], new List<tPADT_VarTab_Entry>());
				}
				sessions[fields[0]].Add(entry);
			}
		}

		public string GetFirstConnectionName()
		{
			next = 0;
			return GetNextConnectionName();
		}

		public string GetNextConnectionName()
		{
			return next < names.Count ? names[next++] : null;
		}

		/// <summary>
		/// Gives null for a session the runtime does not run.
		/// </summary>
		public object GetOnlineSession(string name, string user, string password, int flags)
		{
			return sessions.ContainsKey(name) ? new PadtOnlineSession(sessions[name]) : null;
		}
	}

	public class PadtOnlineSession
	{
		// Type names by the runtime's type number, and the bytes a value of each takes.
		internal static readonly string[] TypeNames = { null, "BOOL", "BYTE", "WORD", "DWORD", "USINT", "UINT", "UDINT", "SINT", "INT", "DINT", "REAL", null, null, null, null, null, null, null, "LREAL" };
		static readonly int[] sizes = { 0, 1, 1, 2, 4, 1, 2, 4, 1, 2, 4, 4, 0, 0, 0, 0, 0, 0, 0, 8 };
		const int WM_USER = 0x0400;
		internal const int NotifyHistQueryFinished = WM_USER + 0x4b;
		const int NotifyVarTabUploadFinished = WM_USER + 0x4c;
		static readonly MethodInfo wndProc = typeof(Control).GetMethod("WndProc", BindingFlags.NonPublic | BindingFlags.Instance);

		List<tPADT_VarTab_Entry> table;
		bool uploaded;
		int notifyWindow;

		internal PadtOnlineSession(List<tPADT_VarTab_Entry> table)
		{
			this.table = table;
		}

		public object GetVariableStatusSession(int flags)
		{
			return new PadtOnlineVariableStatusSession(this);
		}

		public object GetHistStatusSession(int flags)
		{
			return new PadtOnlineHistStatusSession(this);
		}

		public void SetNotifyWindow(int hwnd)
		{
			notifyWindow = hwnd;
		}

		public void UploadVarTab(int flags)
		{
			uploaded = true;
			Notify(NotifyVarTabUploadFinished, 0);
		}

		/// <summary>
		/// Gives 1 and the table once it was uploaded, else 0.
		/// </summary>
		public int GetVarTab(out Array varTab)
		{
			varTab = uploaded ? table.ToArray() : null;
			return uploaded ? 1 : 0;
		}

		internal int Find(string path)
		{
			return table.FindIndex(delegate(tPADT_VarTab_Entry e) { return String.Compare(e.bstrInstancePath, path.Trim(), true) == 0; });
		}

		internal int Size(int index)
		{
			return sizes[table[index].wType];
		}

		/// <summary>
		/// The value of a variable at a time in microseconds.
		/// </summary>
		internal double Value(int index, long micros)
		{
			double seconds = (micros % 86400000000L) / 1e6;
			switch (table[index].wType)
			{
				case 1: return Math.Floor(seconds + index) % 2;
				case 11:
				case 19: return 50 + 50 * Math.Sin(2 * Math.PI * seconds / 10 + index);
				default: return Math.Floor(seconds * 10 + index) % 100;
			}
		}

		internal byte[] Bytes(int index, double value)
		{
			switch (table[index].wType)
			{
				case 11: return BitConverter.GetBytes((float)value);
				case 19: return BitConverter.GetBytes(value);
				default: return BitConverter.GetBytes((long)value);
			}
		}

		/// <summary>
		/// The runtime posts its notifications to the window's message queue. Here the window's
		/// message handling (Control.WndProc) is called from that queue through BeginInvoke, which
		/// also works under Mono, whose window driver takes no messages from outside.
		/// </summary>
		internal void Notify(int msg, int lParam)
		{
			Control window = notifyWindow == 0 ? null : Control.FromHandle(new IntPtr(notifyWindow));
			if (window != null)
				window.BeginInvoke((MethodInvoker)delegate { wndProc.Invoke(window, new object[] { Message.Create(window.Handle, msg, IntPtr.Zero, new IntPtr(lParam)) }); });
		}
	}

	public class PadtOnlineVariableStatusSession
	{
		PadtOnlineSession session;

		internal PadtOnlineVariableStatusSession(PadtOnlineSession session)
		{
			this.session = session;
		}

		/// <summary>
		/// Takes variable names separated by '\n' and gives their current values, each followed by
		/// '\n'; an unknown name gives "\b".
		/// </summary>
		public string SetRange(string variables)
		{
			StringBuilder values = new StringBuilder();
			foreach (string name in variables.Split('\n'))
			{
				int index = session.Find(name);
				values.Append(index < 0 ? "\b" : session.Value(index, DateTime.Now.Ticks / 10).ToString(System.Globalization.CultureInfo.InvariantCulture)).Append('\n');
			}
			return values.ToString();
		}
	}

	public class PadtOnlineHistStatusSession
	{
		const long Cycle = 100000;	// sampling period in microseconds
		PadtOnlineSession session;
		Dictionary<int, long> range = new Dictionary<int, long>();	// variable -> time of its next sample
		Dictionary<int, byte[]> results = new Dictionary<int, byte[]>();

		internal PadtOnlineHistStatusSession(PadtOnlineSession session)
		{
			this.session = session;
		}

		public int AddRange(string variable)
		{
			int index = session.Find(variable);
			if (index < 0)
				return 1;
			if (!range.ContainsKey(index))
				range[index] = DateTime.Now.Ticks / 10 / Cycle * Cycle;
			return 0;
		}

		public int DeleteRange(string variable)
		{
			return range.Remove(session.Find(variable)) ? 0 : 1;
		}

		public void ClearRange()
		{
			range.Clear();
		}

		/// <summary>
		/// Collects the samples taken since the last query of the variables (names separated by
		/// '\n', all in the range) and posts "query finished" with the transaction id. The reply
		/// is the transaction id (uint32), then for each variable the sample count (uint16), the
		/// bytes per sample (uint16, 4 + value size) and the first sample's time (uint64,
		/// microseconds), then per sample the offset from the previous one (uint32, 0 for the
		/// first) and the value bytes.
		/// </summary>
		public int GetRange(int transactionId, string variables)
		{
			long now = DateTime.Now.Ticks / 10;
			MemoryStream reply = new MemoryStream();
			BinaryWriter writer = new BinaryWriter(reply);
			writer.Write((uint)transactionId);
			foreach (string name in variables.Split('\n'))
			{
				int index = session.Find(name);
				long next;
				if (index < 0 || !range.TryGetValue(index, out next))
					return 1;
				long count = Math.Min(1000, Math.Max(1, (now - next) / Cycle + 1));
				writer.Write((ushort)count);
				writer.Write((ushort)(4 + session.Size(index)));
				writer.Write((ulong)next);
				for (long i = 0; i < count; i++)
				{
					writer.Write((uint)(i == 0 ? 0 : Cycle));
					writer.Write(session.Bytes(index, session.Value(index, next + i * Cycle)), 0, session.Size(index));
				}
				range[index] = next + count * Cycle;
			}
			results[transactionId] = reply.ToArray();
			session.Notify(PadtOnlineSession.NotifyHistQueryFinished, transactionId);
			return 0;
		}

		/// <summary>
		/// Hands over the reply of a finished query once; 0 on success.
		/// </summary>
		public int GetData(int transactionId, out object data)
		{
			byte[] reply;
			data = results.TryGetValue(transactionId, out reply) ? reply : null;
			return results.Remove(transactionId) ? 0 : 1;
		}
	}
}
