/*
 * Exercises the grid library's design-time pieces without a visible form: a designer's verbs on a
 * hosted grid, type converters that rebuild nodes, and the modal editors for node collections and
 * format strings. Calls that open dialogs run inside WithDialogs. Its timer acts on the forms
 * while the editor call blocks in its own message loop. Each test prepares data, calls the editor
 * through that helper and then asserts on the returned or changed value. The answer callbacks find
 * controls by type and position, so they depend on each dialog's layout.
 */
using System;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.ComponentModel.Design.Serialization;
using System.Data;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using JalveVex.Windows.Forms;
using JalveVex.Windows.Forms.Data;
using JalveVex.Windows.Forms.Design;
using JalveVex.Windows.Forms.Grids;
using Xunit;

namespace JalveVex.Tests
{
	public class JalveVexTests
	{
		// Runs action while a timer answers the modal forms it opens: answer gets each one and
		// returns true when it has closed it; message boxes are closed with OK.
		static void WithDialogs(Action action, Func<Form, bool> answer)
		{
			// The Windows Forms timer ticks on the UI thread and keeps firing while a modal dialog
			// pumps messages, which lets the callback reach forms that the blocked action has
			// opened.
			var timer = new Timer { Interval = 50 };
			timer.Tick += (s, e) =>
			{
				// The modal forms are copied into a list first because setting DialogResult closes
				// a form and changes Application.OpenForms while it is being walked.
				foreach (Form f in Application.OpenForms.Cast<Form>().Where(f => f.Modal).ToList())
					if (!answer(f))
						f.DialogResult = DialogResult.OK;
			};
			timer.Start();
			// Disposing in finally stops the ticks even when the action throws, so this callback
			// cannot answer dialogs opened later.
			try { action(); }
			finally { timer.Dispose(); }
		}

		/// <summary>
		/// Single throws if the designer offers no verb, or more than one, with exactly this text.
		/// </summary>
		static void Verb(IDesigner designer, string text) =>
			designer.Verbs.Cast<DesignerVerb>().Single(v => v.Text == text).Invoke();

		[Fact]
		public void DesignerVerbsAddRemoveAndFitColumns()
		{
			// A design surface rooted on a Form gives a real designer host, so CreateComponent
			// puts the grid into the host container and GetDesigner returns the designer tied to
			// the grid type.
			var surface = new DesignSurface(typeof(Form));
			var host = (IDesignerHost)surface.GetService(typeof(IDesignerHost));
			var grid = (FlyGrid)host.CreateComponent(typeof(FlyGrid));
			var designer = host.GetDesigner(grid);
			Assert.IsType<FlyGridDesigner>(designer);
			var table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Count", typeof(int));
			table.Columns.Add("Price", typeof(decimal));
			table.Columns.Add("Due", typeof(DateTime));
			table.Columns.Add("Done", typeof(bool));
			// Five typed columns let one run check how a column kind is picked for each data type:
			// string, int, decimal, DateTime and bool.
			grid.Rows.DataSource = table;

			// The callback returns false for every form, so any dialog the verb opens is closed
			// with OK and nothing in it is changed.
			WithDialogs(() => Verb(designer, "Add columns"), f => false);
			var cols = grid.Columns.Items.Cast<Column>().ToList();
			Assert.Equal(new[] { "Name", "Count", "Price", "Due", "Done" }, cols.Select(c => c.FieldName));
			// Expected mapping in table order: string gives a plain Column, int and decimal both
			// give NumberColumn, DateTime gives DateTimeColumn and bool gives BooleanColumn.
			Assert.Equal(new[] { typeof(Column), typeof(NumberColumn), typeof(NumberColumn), typeof(DateTimeColumn), typeof(BooleanColumn) }, cols.Select(c => c.GetType()));
			var count = (NumberColumn)cols[1];
			// The int column takes int's full range as its maximum and an up-down editor; the
			// decimal column gets the two-decimal "N2" format.
			Assert.Equal(int.MaxValue, count.MaxValue);
			Assert.Equal(EditorStyle.NumberUpDown, count.EditorStyle);
			Assert.Equal("N2", ((NumberColumn)cols[2]).FormatString);
			Assert.All(cols, c => Assert.Equal(ColumnFitMode.None, c.FitMode));
			Assert.All(cols, c => Assert.NotEqual(100, c.Width));
			// Each created column must also be registered in the host container, not only in the
			// grid's collection.
			Assert.All(cols, c => Assert.Contains(c, host.Container.Components.Cast<IComponent>()));

			// Removing is expected both to empty the grid and to take the columns out of the
			// container.
			Verb(designer, "Remove columns");
			Assert.Empty(grid.Columns.Items);
			Assert.DoesNotContain(cols[0], host.Container.Components.Cast<IComponent>());

			// This dialog is answered by picking the NumberColumn entry and pressing Add;
			// returning false then closes it with OK, which should commit exactly one new column.
			WithDialogs(() => Verb(designer, "Fit columns"), f =>
			{
				var list = f.Controls.OfType<ListBox>().Single();
				list.SelectedIndex = list.Items.IndexOf("NumberColumn");
				f.Controls.OfType<Button>().Single(b => b.Text == "Add").PerformClick();
				return false;
			});
			var added = Assert.IsType<NumberColumn>(Assert.Single(grid.Columns.Items.Cast<Column>()));
			Assert.Equal("Column1", added.Caption);
			Assert.Contains(added, host.Container.Components.Cast<IComponent>());
			surface.Dispose();
		}

		/// <summary>
		/// Converts the node to an InstanceDescriptor through its type converter, the form a code
		/// serializer works with, then invokes that descriptor to build a new object of type T.
		/// </summary>
		static T Recreate<T>(T node) where T : Node
		{
			var d = (InstanceDescriptor)TypeDescriptor.GetConverter(node).ConvertTo(node, typeof(InstanceDescriptor));
			return Assert.IsType<T>(d.Invoke());
		}

		[Fact]
		public void NodeConvertersDescribeNodesThatRecreateThem()
		{
			// Each rebuilt node must keep what went into its constructor: value, children and
			// state here; colors and font style for StyledNode; and image indices for
			// TreeViewNode.
			var node = Recreate(new Node("root", new[] { new Node("child") }, NodeState.Expanded));
			Assert.Equal("root", node.Value);
			Assert.Equal(NodeState.Expanded, node.State);
			Assert.Equal("child", Assert.Single(node.Items.Cast<Node>()).Value);

			var styled = Recreate(new StyledNode("s", Color.Red, Color.Empty, FontStyle.Bold));
			Assert.Equal(Color.Red, styled.ForeColor);
			Assert.Equal(FontStyle.Bold, styled.FontStyle);

			var tree = Recreate(new TreeViewNode("t", 1, 2));
			Assert.Equal(new[] { 1, 2 }, new[] { tree.ImageIndex, tree.SelectedImageIndex });
			// A TreeViewNode built without image indices must read -1 after the round trip.
			Assert.Equal(-1, Recreate(new TreeViewNode("u")).ImageIndex);
		}

		/// <summary>
		/// The grid's first child control is taken as the ListView that shows its rows, so tests
		/// can select items and read their texts directly.
		/// </summary>
		static ListView View(FlyGrid grid) => (ListView)grid.Controls[0];

		[Fact]
		public void NodeCollectionEditorEditsNodes()
		{
			var nodes = new NodeCollection(null);
			nodes.Add(new Node("a"));
			nodes.Add(new Node("b", new[] { new Node("c") }));
			object result = null;
			WithDialogs(() => result = new NodeCollectionEditor().EditValue(null, null, nodes), f =>
			{
				if (f.GetType().Name != "NodeEditorForm") return false;
				var grids = f.Controls.OfType<FlyGrid>().ToArray();
				var rows = View(grids[0]);
				// The first grid lists all three nodes, including the nested "c". Index 0 is "a"
				// before the delete and "b" after it.
				Assert.Equal(3, rows.Items.Count);
				rows.Items[0].Selected = true;
				f.Menu.MenuItems[2].PerformClick();                 // delete "a"
				rows.Items[0].Selected = true;                      // "b"
				Assert.Equal("b", View(grids[1]).Items[0].Text);
				// The label-edit handler is protected, so it is called through reflection to
				// rename the selected node's first value to "B2", as an in-place edit would.
				typeof(ListView).GetMethod("OnAfterLabelEdit", BindingFlags.NonPublic | BindingFlags.Instance)
					.Invoke(View(grids[1]), new object[] { new LabelEditEventArgs(0, "B2") });
				f.Menu.MenuItems[0].PerformClick();                 // new node beside "b"
				f.DialogResult = DialogResult.OK;
				return true;
			});
			// On OK the editor must return the same collection, changed in place: "a" is gone, "b"
			// is renamed but keeps its child, and a new node with a null value is appended.
			Assert.Same(nodes, result);
			Assert.Equal(2, nodes.Count);
			Assert.Equal("B2", nodes[0].Value);
			Assert.Equal("c", nodes[0].Items[0].Value);
			Assert.Null(nodes[1].Value);
		}

		[Fact]
		public void NodeEditorCancelKeepsDeletedNodes()
		{
			var nodes = new NodeCollection(null);
			nodes.Add(new Node("a"));
			nodes.Add(new Node("b", new[] { new Node("c") }));
			WithDialogs(() => new NodeCollectionEditor().EditValue(null, null, nodes), f =>
			{
				if (f.GetType().Name != "NodeEditorForm") return false;
				var rows = View(f.Controls.OfType<FlyGrid>().First());
				rows.Items[0].Selected = true;                      // "a"
				rows.Items[2].Selected = true;                      // "c"
				// Nodes from two levels are deleted together; Cancel must then bring back both,
				// including the nested "c".
				f.Menu.MenuItems[2].PerformClick();                 // delete both
				f.DialogResult = DialogResult.Cancel;
				return true;
			});
			Assert.Equal(new object[] { "a", "b" }, nodes.Cast<Node>().Select(n => n.Value));
			Assert.Equal("c", Assert.Single(nodes[1].Items.Cast<Node>()).Value);

			// A second session checks that OK after deleting the nested node does commit: "b"
			// stays, with no children left.
			WithDialogs(() => new NodeCollectionEditor().EditValue(null, null, nodes), f =>
			{
				if (f.GetType().Name != "NodeEditorForm") return false;
				View(f.Controls.OfType<FlyGrid>().First()).Items[2].Selected = true;   // "c"
				f.Menu.MenuItems[2].PerformClick();
				f.DialogResult = DialogResult.OK;
				return true;
			});
			Assert.Equal(2, nodes.Count);
			Assert.Empty(nodes[1].Items);
		}

		[Fact]
		public void NodeEditorSelectsANodeWithAnEmptyCollection()
		{
			var nodes = new NodeCollection(null);
			// The node is built from an empty value array; the test expects the count control to
			// read 1 once this node is selected.
			nodes.Add(new Node(new object[0]));
			decimal count = 0;
			WithDialogs(() => new NodeCollectionEditor().EditValue(null, null, nodes), f =>
			{
				if (f.GetType().Name != "NodeEditorForm") return false;
				View(f.Controls.OfType<FlyGrid>().First()).Items[0].Selected = true;
				count = f.Controls.OfType<NumericUpDown>().Single().Value;
				f.DialogResult = DialogResult.Cancel;
				return true;
			});
			Assert.Equal(1, count);
		}

		[Fact]
		public void FormatDialogReturnsThePickedFormat()
		{
			string number = null, date = null;
			WithDialogs(() => number = (string)new FormatStringEditor().EditValue(null, null, "old"), f =>
			{
				// List index 1 is Number. The visible panel's up-down sets the decimal places, so
				// 3 must give a format ending in ".000".
				f.Controls.OfType<ListBox>().Single().SelectedIndex = 1;           // Number
				f.Controls.OfType<Panel>().Single(p => p.Visible).Controls.OfType<NumericUpDown>().Single().Value = 3;
				f.DialogResult = DialogResult.OK;
				return true;
			});
			Assert.EndsWith(".000", number);

			WithDialogs(() => date = (string)new DateTimeFormatStringEditor().EditValue(null, null, "old"), f =>
			{
				f.Controls.OfType<ListBox>().Single().SelectedIndex = 0;           // Date
				f.DialogResult = DialogResult.OK;
				return true;
			});
			// The Date choice must return the current culture's first short-date ('d') pattern.
			Assert.Equal(DateTimeFormatInfo.CurrentInfo.GetAllDateTimePatterns('d')[0], date);

			WithDialogs(() => date = (string)new DateTimeFormatStringEditor().EditValue(null, null, "old"), f =>
			{
				f.DialogResult = DialogResult.Cancel;
				return true;
			});
			// Cancelling returns the value passed in, untouched.
			Assert.Equal("old", date);
		}

		[Fact]
		public void FormatDialogBuildsTheCurrencyFormat()
		{
			string first = null, again = null, symbol = null;
			WithDialogs(() => first = (string)new FormatStringEditor().EditValue(null, null, "old"), f =>
			{
				f.Controls.OfType<ListBox>().Single().SelectedIndex = 2;           // Currency
				f.DialogResult = DialogResult.OK;
				return true;
			});
			// Going from Currency to General and back must build the same format as picking
			// Currency once, so what the first visit left in the panel must not change the result.
			WithDialogs(() => again = (string)new FormatStringEditor().EditValue(null, null, "old"), f =>
			{
				ListBox kinds = f.Controls.OfType<ListBox>().Single();
				kinds.SelectedIndex = 2;                                            // Currency
				kinds.SelectedIndex = 0;                                            // General
				kinds.SelectedIndex = 2;                                            // Currency again
				f.DialogResult = DialogResult.OK;
				return true;
			});
			Assert.Equal(first, again);

			WithDialogs(() => symbol = (string)new FormatStringEditor().EditValue(null, null, "old"), f =>
			{
				f.Controls.OfType<ListBox>().Single().SelectedIndex = 2;           // Currency
				// Text typed into the Currency panel's box replaces the culture's currency symbol
				// in the built format.
				f.Controls.OfType<Panel>().Single(p => p.Visible).Controls.OfType<TextBox>().Single().Text = "Fr.";
				f.DialogResult = DialogResult.OK;
				return true;
			});
			string shown = 1234.5.ToString(symbol);
			Assert.StartsWith("Fr.", shown);
			// Comparing the tails shows that only the symbol changed. With a leading "$" symbol,
			// "$1,234.50" and "Fr.1,234.50" both leave "1,234.50".
			Assert.Equal(1234.5.ToString(first).Substring(NumberFormatInfo.CurrentInfo.CurrencySymbol.Length), shown.Substring(3));
		}
	}
}
