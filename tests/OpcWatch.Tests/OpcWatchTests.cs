/*
 * Each test puts the watch control on a shown form and collects every message from its Error
 * event. It then pumps messages until the expected cells appear. Menu selects the first row and
 * clicks a context-menu entry; when an answer is given, a timer fills in the modal dialog that
 * entry opens and confirms it. One test reaches private fields by reflection to push a value
 * change with a known timestamp through the control's own update path.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using jalvolio.Opc.OpcWatch;
using Opc;
using Opc.Da;
using Xunit;

namespace OpcWatch.Tests
{
	// Drives OpcWatchControl as a user does: the list view it shows, its context menu and its
	// dialogs, against the in-process stand-in server of stubs/Opc.
	public class OpcWatchTests : IDisposable
	{
		/// <summary>
		/// The server part ends with a backslash, so item ids are appended straight after it.
		/// </summary>
		const string Server = @"opcda://localhost/OpcSim.Server.1\";
		readonly Form form = new Form();
		readonly OpcWatchControl watch = new OpcWatchControl();
		readonly List<string> errors = new List<string>();
		/// <summary>
		/// Taken as the control's first child control.
		/// </summary>
		ListView List => (ListView)watch.Controls[0];

		public OpcWatchTests()
		{
			watch.Dock = DockStyle.Fill;
			watch.Error += errors.Add;
			form.Controls.Add(watch);
			form.Show();
		}

		public void Dispose() => form.Dispose();

		/// <summary>
		/// Columns as asserted below: 0 name, 1 path, 2 value, 3 type, 4 quality, 5 timestamp.
		/// </summary>
		string Cell(int row, int column) => List.Items[row].SubItems[column].Text;

		static void WaitFor(Func<bool> condition)
		{
			// Polls for up to ten seconds, then fails the test.
			DateTime end = DateTime.Now.AddSeconds(10);
			while (!condition())
			{
				Assert.True(DateTime.Now < end, "timed out");
				// Pumping messages lets timers and UI updates run while the test thread waits.
				Application.DoEvents();
				Thread.Sleep(20);
			}
		}

		// Clicks a context-menu entry on the first row; answer fills in the dialog it opens and
		// presses OK.
		void Menu(string text, Action<Form> answer = null)
		{
			List.Items[0].Selected = true;
			// The dialog opened by the click is modal and blocks PerformClick. This timer runs
			// inside the dialog's message loop to answer it.
			var timer = new System.Windows.Forms.Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				Form dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal);
				if (dialog == null) return;
				timer.Stop();
				answer(dialog);
				// Setting DialogResult on a modal form closes it, so PerformClick returns.
				dialog.DialogResult = DialogResult.OK;
			};
			// Without an answer no timer starts; "Remove watch" opens no dialog.
			if (answer != null) timer.Start();
			List.ContextMenu.MenuItems.Cast<MenuItem>().Single(m => m.Text == text).PerformClick();
			timer.Dispose();
		}

		/// <summary>
		/// Single throws if the dialog holds zero or several controls of type T, so each dialog
		/// must have exactly one.
		/// </summary>
		static T Field<T>(Form dialog) where T : Control => dialog.Controls.OfType<T>().Single();

		[Fact]
		public void AddedWatchShowsLiveValueQualityTypeAndTime()
		{
			watch.AddPath(Server + "Sim.Sine");
			WaitFor(() => List.Items.Count == 1 && Cell(0, 5) != "");
			Assert.Equal("Sine", Cell(0, 0));
			Assert.Equal(Server + "Sim.Sine", Cell(0, 1));
			Assert.Equal("System.Double", Cell(0, 3));
			Assert.Equal("good", Cell(0, 4));
			// Hours, two-digit minutes and seconds, then anything, then fraction digits at the
			// end.
			Assert.Matches(@"^\d+:\d\d:\d\d.*\.\d+$", Cell(0, 5));
			string first = Cell(0, 5);
			// A second change proves updates keep arriving, not just the first value.
			WaitFor(() => Cell(0, 5) != first);
			Assert.Empty(errors);
		}

		/// <summary>
		/// Reads a private instance field by name; it throws if the name no longer exists.
		/// </summary>
		static object Get(object target, string field) => target.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(target);

		[Fact]
		public void TimeStampShowsMillisecondsInThreeDigits()
		{
			watch.AddPath(Server + "Sim.Setpoint");
			WaitFor(() => List.Items.Count == 1);
			// A change stamped 14:03:07.005, handed over as the subscription hands its changes.
			object adapter = Get(watch, "data");
			object source = Get(adapter, "dataSource");
			ItemValueResult value = new ItemValueResult(new ItemIdentifier()) { Value = 1.0, Quality = Quality.Good, Timestamp = new DateTime(2024, 1, 1, 14, 3, 7, 5) };
			// The table holds one key, the handle of the single watched item, so the value is
			// routed to row 0.
			value.ClientHandle = ((Hashtable)Get(adapter, "watchByVariable")).Keys.Cast<object>().Single();
			// Calls the private FireDataChanged with the changes as its third argument and null
			// for the other two.
			source.GetType().GetMethod("FireDataChanged", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(source, new object[] { null, null, new[] { value } });
			Assert.EndsWith(".005", Cell(0, 5));
		}

		[Fact]
		public void SetValueWritesToTheServer()
		{
			watch.AddPath(Server + "Sim.Setpoint");
			WaitFor(() => List.Items.Count == 1);
			Menu("Set value...", d => Field<TextBox>(d).Text = "42");
			WaitFor(() => Cell(0, 2) == "42");
			Assert.Empty(errors);

			Menu("Set value...", d => Field<TextBox>(d).Text = "abc");
			// Text that is not a number is reported as one error rather than thrown to the test.
			Assert.Single(errors);
		}

		[Fact]
		public void SetPathMovesTheWatchAndKeepsItOnAnUnknownItem()
		{
			watch.AddPath(Server + "Sim.Ramp");
			WaitFor(() => List.Items.Count == 1);
			Menu("Set path...", d => Field<TextBox>(d).Text = Server + "Sim.Text");
			WaitFor(() => Cell(0, 0) == "Text" && Cell(0, 3) == "System.String");
			Assert.Equal(Server + "Sim.Text", Cell(0, 1));

			Menu("Set path...", d => Field<TextBox>(d).Text = Server + "No.Such.Item");
			Assert.Single(errors);
			// An unknown item leaves the watch on its previous path.
			Assert.Equal(Server + "Sim.Text", Cell(0, 1));
		}

		[Fact]
		public void UpdateRateIsChangedOnTheSubscription()
		{
			watch.AddPath(Server + "Sim.Sine");
			WaitFor(() => List.Items.Count == 1);
			decimal shown = -1;
			Menu("Set update rate...", d => { shown = Field<NumericUpDown>(d).Value; Field<NumericUpDown>(d).Value = 200; });
			// 1000 is the update rate a new watch starts with; the second dialog shows the 200 set
			// by the first.
			Assert.Equal(1000, shown);
			Menu("Set update rate...", d => shown = Field<NumericUpDown>(d).Value);
			Assert.Equal(200, shown);
			Assert.Empty(errors);
		}

		[Fact]
		public void RemoveDropsTheRowAndItsUpdates()
		{
			watch.AddPath(Server + "Sim.Sine");
			watch.AddPath(Server + "Sim.Ramp");
			WaitFor(() => List.Items.Count == 2);
			Menu("Remove watch");
			Assert.Single(List.Items);
			Assert.Equal("Ramp", Cell(0, 0));
			// Pumps for about 400 ms, so any update still delivered for the removed watch would
			// show up as an error.
			for (int i = 0; i < 20; i++) { Application.DoEvents(); Thread.Sleep(20); }
			Assert.Empty(errors);
		}

		[Fact]
		public void IllegalPathOrServerRaisesErrorThroughTheErrorHandler()
		{
			var handler = new OpcWatchErrorHandler();
			var forwarded = new List<string>();
			// Initialize attaches the handler to this control, and each message the control raises
			// is forwarded to the handler's Error subscribers.
			handler.Initialize(watch);
			handler.Error += forwarded.Add;

			watch.AddPath("no-server-part");
			watch.AddPath(@"opcda://localhost/Other.Server\Sim.Ramp");
			// The path without a server part gives "Illegal path."; the unknown server gives a
			// second message.
			Assert.Equal("Illegal path.", forwarded[0]);
			Assert.Equal(2, forwarded.Count);
			// Both subscribers got the same messages in the same order.
			Assert.Equal(forwarded, errors);
			Assert.Empty(List.Items);
		}
	}
}
