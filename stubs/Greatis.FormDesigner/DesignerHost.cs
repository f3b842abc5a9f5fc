// Stand-in for the Greatis.FormDesigner library: the designer host behind Designer.DesignerHost.
// It is the container of the designed controls and serves selection, menu commands and toolbox.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.ComponentModel.Design;
using System.Drawing.Design;
using System.Linq;
using System.Windows.Forms;

namespace Greatis.FormDesigner
{
	internal class DesignerHost : IDesignerHost, IContainer, IDesignEvents, ISelectionService, IMenuCommandService
	{
		readonly Designer designer;
		readonly ServiceContainer services = new ServiceContainer();
		readonly List<IComponent> components = new List<IComponent>();
		readonly List<object> selection = new List<object>();
		readonly DesignerVerbCollection verbs = new DesignerVerbCollection();
		readonly List<MenuCommand> commands = new List<MenuCommand>();
		int transactions;

		public DesignerHost(Designer designer)
		{
			this.designer = designer;
			services.AddService(typeof(IToolboxService), new ToolboxService());
		}

		#region IDesignerHost
		public IContainer Container { get { return this; } }
		public bool InTransaction { get { return transactions > 0; } }
		/// <summary>
		/// Loading is fixed at false in this stub, whereas a host driven by a designer loader, as
		/// under DesignSurface, reports true while the load is under way.
		/// </summary>
		public bool Loading { get { return false; } }
		public IComponent RootComponent { get { return designer.DesignedForm; } }
		public string RootComponentClassName { get { return RootComponent == null ? null : RootComponent.GetType().FullName; } }
		/// <summary>
		/// The description passed to CreateTransaction is never reported here: this stays null even
		/// inside a transaction, where IDesignerHost gives the current transaction's description.
		/// </summary>
		public string TransactionDescription { get { return null; } }
		public event EventHandler Activated, Deactivated, LoadComplete;
		public event DesignerTransactionCloseEventHandler TransactionClosed, TransactionClosing;
		public event EventHandler TransactionOpened, TransactionOpening;
		public event FilterEventHandler FilterProperties;

		public void Activate() { if (Activated != null) Activated(this, EventArgs.Empty); }
		public IComponent CreateComponent(Type componentClass) { return CreateComponent(componentClass, null); }
		public IComponent CreateComponent(Type componentClass, string name)
		{
			IComponent c = (IComponent)Activator.CreateInstance(componentClass);
			if (name == null)
			{
				int n = 1;
				while (components.Any(x => x.Site.Name == componentClass.Name + n))
					n++;
				name = componentClass.Name + n;
			}
			Add(c, name);
			if (c is Control && RootComponent is Control)
			{
				((Control)c).Name = name;
				((Control)RootComponent).Controls.Add((Control)c);
			}
			return c;
		}
		public DesignerTransaction CreateTransaction() { return CreateTransaction(null); }
		public DesignerTransaction CreateTransaction(string description)
		{
			if (TransactionOpening != null) TransactionOpening(this, EventArgs.Empty);
			transactions++;
			if (TransactionOpened != null) TransactionOpened(this, EventArgs.Empty);
			return new Transaction(this, description);
		}
		public void DestroyComponent(IComponent component)
		{
			Remove(component);
			if (component is Control && ((Control)component).Parent != null)
				((Control)component).Parent.Controls.Remove((Control)component);
			component.Dispose();
		}
		/// <summary>
		/// No component ever gets a designer in this stub, whereas IDesignerHost returns the
		/// IDesigner bound to a sited component and null only for one that has none.
		/// </summary>
		public IDesigner GetDesigner(IComponent component) { return null; }
		public Type GetType(string typeName) { return Type.GetType(typeName); }

		class Transaction : DesignerTransaction
		{
			readonly DesignerHost host;
			public Transaction(DesignerHost host, string description) : base(description ?? "") { this.host = host; }
			protected override void OnCommit() { host.Close(true); }
			protected override void OnCancel() { host.Close(false); }
		}

		void Close(bool commit)
		{
			DesignerTransactionCloseEventArgs e = new DesignerTransactionCloseEventArgs(commit, transactions == 1);
			if (TransactionClosing != null) TransactionClosing(this, e);
			transactions--;
			if (TransactionClosed != null) TransactionClosed(this, e);
		}
		#endregion

		#region IServiceContainer
		public object GetService(Type serviceType)
		{
			if (serviceType.IsInstanceOfType(this))
				return this;
			return services.GetService(serviceType);
		}
		public void AddService(Type serviceType, object serviceInstance) { services.AddService(serviceType, serviceInstance); }
		public void AddService(Type serviceType, object serviceInstance, bool promote) { services.AddService(serviceType, serviceInstance, promote); }
		public void AddService(Type serviceType, ServiceCreatorCallback callback) { services.AddService(serviceType, callback); }
		public void AddService(Type serviceType, ServiceCreatorCallback callback, bool promote) { services.AddService(serviceType, callback, promote); }
		public void RemoveService(Type serviceType) { services.RemoveService(serviceType); }
		public void RemoveService(Type serviceType, bool promote) { services.RemoveService(serviceType, promote); }
		#endregion

		#region IContainer
		public ComponentCollection Components { get { return new ComponentCollection(components.ToArray()); } }
		public void Add(IComponent component) { Add(component, null); }
		public void Add(IComponent component, string name)
		{
			if (components.Contains(component))
				return;
			component.Site = new Site(this, component, name);
			components.Add(component);
			if (component is Control)
				designer.Attach((Control)component);
		}
		public void Remove(IComponent component)
		{
			if (!components.Remove(component))
				return;
			if (component is Control)
				designer.Detach((Control)component);
			component.Site = null;
			if (selection.Remove(component))
				OnSelectionChanged();
		}
		/// <summary>
		/// Dispose does nothing here, so the components held stay undisposed, unlike
		/// System.ComponentModel.Container, whose Dispose disposes every component it holds.
		/// </summary>
		public void Dispose() { }

		class Site : ISite
		{
			readonly DesignerHost host;
			public Site(DesignerHost host, IComponent component, string name) { this.host = host; Component = component; Name = name; }
			public IComponent Component { get; private set; }
			public IContainer Container { get { return host; } }
			public bool DesignMode { get { return true; } }
			public string Name { get; set; }
			public object GetService(Type serviceType) { return host.GetService(serviceType); }
		}
		#endregion

		#region ISelectionService
		public object PrimarySelection { get { return selection.Count > 0 ? selection[0] : null; } }
		public int SelectionCount { get { return selection.Count; } }
		public event EventHandler SelectionChanging, SelectionChanged;
		public bool GetComponentSelected(object component) { return selection.Contains(component); }
		public ICollection GetSelectedComponents() { return selection.ToArray(); }
		public void SetSelectedComponents(ICollection components) { SetSelectedComponents(components, SelectionTypes.Replace); }
		public void SetSelectedComponents(ICollection components, SelectionTypes selectionType)
		{
			if (SelectionChanging != null) SelectionChanging(this, EventArgs.Empty);
			if ((selectionType & (SelectionTypes.Toggle | SelectionTypes.Add)) == 0)
				selection.Clear();
			foreach (object o in components ?? new object[0])
			{
				if ((selectionType & SelectionTypes.Toggle) != 0 && selection.Remove(o))
					continue;
				if (!selection.Contains(o))
					selection.Add(o);
			}
			OnSelectionChanged();
		}
		void OnSelectionChanged()
		{
			if (designer.DesignedForm != null)
				designer.DesignedForm.Invalidate();
			if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
		}
		#endregion

		#region IMenuCommandService
		public DesignerVerbCollection Verbs { get { return verbs; } }
		public void AddCommand(MenuCommand command) { commands.Add(command); }
		public void RemoveCommand(MenuCommand command) { commands.Remove(command); }
		public void AddVerb(DesignerVerb verb) { verbs.Add(verb); }
		public void RemoveVerb(DesignerVerb verb) { verbs.Remove(verb); }
		public MenuCommand FindCommand(CommandID commandID) { return commands.FirstOrDefault(c => c.CommandID.Equals(commandID)); }
		public bool GlobalInvoke(CommandID commandID)
		{
			List<Control> sel = selection.OfType<Control>().ToList();
			if (commandID.Equals(StandardCommands.BringToFront))
				sel.ForEach(c => c.BringToFront());
			else if (commandID.Equals(StandardCommands.SendToBack))
				sel.ForEach(c => c.SendToBack());
			else if (commandID.Equals(StandardCommands.SelectAll))
				SetSelectedComponents(components.Where(c => c != RootComponent).ToArray());
			else if (commandID.Equals(StandardCommands.Delete))
				designer.DeleteSelected();
			else
			{
				MenuCommand cmd = FindCommand(commandID);
				if (cmd == null)
					return false;
				cmd.Invoke();
			}
			return true;
		}
		/// <summary>
		/// The menuID argument is ignored and the menu always lists the verbs, whereas
		/// IMenuCommandService shows the context menu that menuID identifies.
		/// </summary>
		public void ShowContextMenu(CommandID menuID, int x, int y)
		{
			ContextMenuStrip menu = new ContextMenuStrip();
			foreach (DesignerVerb verb in verbs)
			{
				DesignerVerb v = verb;
				menu.Items.Add(v.Text, null, delegate { v.Invoke(); });
			}
			menu.Show(new System.Drawing.Point(x, y));
		}
		#endregion
	}
}
