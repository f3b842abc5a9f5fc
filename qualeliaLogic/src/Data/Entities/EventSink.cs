using System;
using System.Windows.Forms;
using qualelia.qualeliaLogic.Data.Entities;

namespace qualelia.qualeliaLogic.Data.Entities
{
	//qualeliaLogic server Event Sink
	//a remote object that receives callbacks sent by the qualeliaLogic server
	//this provides event delegate lists which forward all events to all subscribers (observers)
	public class EventSink : MarshalByRefObject
	{
		/// <summary>
		/// Delegate to handle DataType changed events
		/// </summary>
		public event DataTypeChangedEventHandler DataTypeChanged;
		/// <summary>
		/// Delegate to handle IecDataTypesChanged events
		/// </summary>
		public event IecDataTypesChangedEventHandler IecDataTypesChanged;
		/// <summary>
		/// Delegate to handle VariableDecl changed events
		/// </summary>
		public event VariableDeclChangedEventHandler VariableDeclChanged;
		/// <summary>
		/// Delegate to handle Workspace changed events
		/// </summary>
		public event WorkspaceChangedEventHandler WorkspaceChanged;
		/// <summary>
		/// Delegate to handle Programs changed events
		/// </summary>
		public event ProgramDsChangedEventHandler ProgramDsChanged;
		/// <summary>
		/// Delegate to handle Diagram changed events
		/// </summary>
		public event DiagramLayoutChangedEventHandler DiagramDsChanged;
		/// <summary>
		/// Delegate to handle configurationDecl changed events
		/// </summary>
		public event ConfigurationDeclChangedEventHandler ConfigurationDeclChanged;
		/// <summary>
		/// Delegate to handle bodyImpl changed events
		/// </summary>
		public event BodyImplChangedEventHandler BodyImplChanged;
		/// <summary>
		/// Delegate to handle FunctionDef changed events
		/// </summary>
		public event FunctionDefChangedEventHandler FunctionDsChanged;
		/// <summary>
		/// Delegate to handle FunctionBlockDef changed events
		/// </summary>
		public event FunctionBlockDefChangedEventHandler FunctionBlockDsChanged;
		/// <summary>
		/// Delegate to handle Statistics changed events
		/// </summary>
		public event StatisticsChangedEventHandler StatisticsChanged;
		/// <summary>
		/// Delegate to handle Feedbacks changed events
		/// </summary>
		public event FeedbacksChangedEventHandler FeedbacksChanged;
		/// <summary>
		/// Delegate to handle Evaluation order changed events
		/// </summary>
		public event EvaluationOrderChangedEventHandler EvaluationOrderChanged;
		/// <summary>
		/// Delegate to handle breakpoint reached callback events
		/// </summary>
		public event OnBreakpointReachedEventHandler OnlineServerBreakpointReached;

        /// <summary>
        /// This holds the one shared instance, created on first request and kept for the life of
        /// the process.
        /// </summary>
        private static EventSink evInstance;

		//private constructor, creates a new EventSink, should always be inflated through GetUniqueInstance
		private EventSink()
			: base()
		{
		}

		/// <summary>
		/// Singleton Instance, call this method to retrieve an instance of the eventSink
		/// </summary>
		/// <returns>an instance of the eventSink</returns>
		public static EventSink GetUniqueInstance()
		{
			// Only the first call creates the sink. Every later call returns that same object, so
			// all subscribers and the server callbacks share one set of event lists.
			if (evInstance == null)
			{
				//create new instance
				evInstance = new EventSink();
			}
			// return instance
			return evInstance;
		}

		/// <summary>
		/// Overridden, to insure sinkObject lifetime is not limited
		/// </summary>
		/// <returns>null</returns>
		public override Object InitializeLifetimeService()
		{
			// Returning null gives this object an unlimited remoting lease, so the server's
			// reference to it never expires while the process runs. Without this override the
			// default lease would end after a period with no calls, and later callbacks from the
			// server would fail.
			return null;
		}

		/// <summary>
		/// Invokes all subscribers for a given event
		/// </summary>
		/// <param name="adlgDelegateList">The list of delegates to invoke</param>
		/// <param name="sender">The sender of the events</param>
		/// <param name="e">The event arguments</param>
		private void InvokeEvent(Delegate[] adlgDelegateList, Object sender, System.EventArgs e)
		{
			// The list is a snapshot taken before the loop, so handlers added or removed while it
			// runs are not affected until the next event. Each handler runs to completion before
			// the next one starts. If one throws, the exception leaves this method and the
			// remaining handlers are not called.
			foreach (Delegate delegateItem in adlgDelegateList)
			{
				//cast delegate to control
				Control ctSource = (delegateItem.Target as Control);
				//if casting succeeded and invoking is required
				if ((ctSource != null) && ctSource.InvokeRequired)
				{
					// Invokes subscribers in the same thread as the subscriber last invoked on this form
					ctSource.Invoke(delegateItem, new Object[] { sender, e });
				}
				else
				{
					//just dynamic invoke the delegate
					delegateItem.DynamicInvoke(new Object[] { sender, e });
				}
			}
		}

		/// <summary>
		/// callback method for feedbacksChanged events received from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the event args</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IFeedbacks_FeedbacksChanged(Object sender, FeedbacksChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (FeedbacksChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				InvokeEvent(FeedbacksChanged.GetInvocationList(), sender, e);

			}
		}

		/// <summary>
		/// This is the callback for StatisticsChanged events received from the server. It is marked
		/// OneWay, so the server does not wait for it and never sees an exception raised here. It
		/// forwards the event through InvokeEvent, which uses the same thread rule as the other
		/// callbacks.
		/// </summary>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IStatistics_StatisticsChanged(Object sender, StatisticsDeclChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (StatisticsChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				InvokeEvent(StatisticsChanged.GetInvocationList(), sender, e);
			}
		}

		/// <summary>
		/// callback method for IecTypesChanged events received from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the event args</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IDataTypes_IecDataTypesChanged(Object sender, IecDataTypesChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (IecDataTypesChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				InvokeEvent(IecDataTypesChanged.GetInvocationList(), sender,e);
			}
		}
		/// <summary>
		/// callback method for DataTypesChanged events received from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the event args</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IDataType_DataTypeChanged(Object sender, DataTypeChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (DataTypeChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = DataTypeChanged.GetInvocationList();
				// A handler whose target is a Control created on another thread is marshalled with
				// Control.Invoke. This call blocks the remoting thread until the user-interface
				// thread has run the handler. All other handlers, including static ones whose
				// Target is null, run directly on the calling remoting thread. A handler reached
				// through DynamicInvoke reports its exception wrapped in a
				// TargetInvocationException, while Control.Invoke passes on the handler's own
				// exception.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscriber in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		/// <summary>
		/// callback method for OnlineServerBreakpointReached events received from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="iBreakpointID">the id of the reached breakpoint</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IOnlineServer_OnBreakpointReached(Object sender, Int32 iBreakpointID)
		{
			//if presentation layer asked for changed events
			if (OnlineServerBreakpointReached != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = OnlineServerBreakpointReached.GetInvocationList();
				// The breakpoint id is passed as the second argument in place of an EventArgs, so
				// each subscriber must take an Int32 there. DynamicInvoke and Control.Invoke check
				// the arguments against the delegate's signature at run time.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscriber in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, iBreakpointID });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, iBreakpointID });
					}
				}
			}
		}

		/// <summary>
		/// callback method for VariableDecl events received from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the events</param>
		/// <param name="e">the arguments of the events</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IVariableDecl_VariableDeclChanged(Object sender, VariableDeclChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (VariableDeclChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = VariableDeclChanged.GetInvocationList();
				// Handlers run one at a time in subscription order. A blocking Control.Invoke here
				// delays the remaining handlers until the user-interface thread is free.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscriber in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
			
		}


		/// <summary>
		/// callback method for Workspace events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IWorkspace_WorkspaceChanged(Object sender, WorkspaceChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (WorkspaceChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = WorkspaceChanged.GetInvocationList();
				// Workspace handlers on a form run on that form's thread. Other handlers run on
				// the remoting thread and must do their own marshalling if they touch controls.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscriber in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
			
		}
		/// <summary>
		/// Callback method for Program events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IProgram_ProgramsDsChanged(Object sender, ProgramDsChangedEventArgs e)
		{

			//if presentation layer asked for changed events
			if (ProgramDsChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = ProgramDsChanged.GetInvocationList();
				// As in the other callbacks, an exception from one handler ends delivery of this
				// notification to the handlers after it.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		/// <summary>
		/// Callback method for DiagramDs events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IDiagram_DiagramDsChanged(Object sender, DiagramLayoutChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (DiagramDsChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = DiagramDsChanged.GetInvocationList();
				// Diagram handlers that are bound to controls are marshalled to the thread of the
				// control that owns them. Each control is checked separately, not once for the
				// whole list.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		/// <summary>
		/// Callback method for FunctionDefDs events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IFunctionDef_FunctionDefDsChanged(Object sender, FunctionDefChangedEventArgs e)
		{
			//if presentation layer asked for changed events
			if (FunctionDsChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = FunctionDsChanged.GetInvocationList();
				// Same per-handler dispatch as InvokeEvent. Each subscriber gets the same sender
				// and argument objects.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		/// <summary>
		/// Callback method for FunctionblockDefDs events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IFunctionBlockDef_FunctionBlockDefDsChanged(Object sender, FunctionBlockDefChangedEventArgs e)
		{
			
			//if presentation layer asked for changed events
			if (FunctionBlockDsChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = FunctionBlockDsChanged.GetInvocationList();
				// Same per-handler dispatch as InvokeEvent. Handlers on controls are called
				// through Control.Invoke, and all others are called directly.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		/// <summary>
		/// Callback method for ConfigurationDecl events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IConfigurationDecl_ConfigurationDeclChanged(Object sender, ConfigurationDeclChangedEventArgs e)
		{

			//if presentation layer asked for changed events
			if (ConfigurationDeclChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = ConfigurationDeclChanged.GetInvocationList();
				// Same per-handler dispatch as InvokeEvent. Because this method is OneWay, a
				// failure here is never reported back to the server.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		/// <summary>
		/// Callback method for BodyImpl events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IBodyImpl_BodyImplChanged(Object sender, BodyImplChangedEventArgs e)
		{
			
			//if presentation layer asked for changed events
			if (BodyImplChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = BodyImplChanged.GetInvocationList();
				// Same per-handler dispatch as InvokeEvent. Control.Invoke blocks until the
				// user-interface thread has run the handler.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}
		
		/// <summary>
		/// Callback method for Evaluation Order events from the qualeliaLogic server
		/// </summary>
		/// <param name="sender">the sender of the event(s)</param>
		/// <param name="e">the arguments of the event</param>
		[System.Runtime.Remoting.Messaging.OneWay]
		public void IEvaluation_EvaluationOrderChanged(Object sender, EvaluationOrderChangedEventArgs e)
		{
			// With no subscribers the event is dropped. It is not queued for handlers added later.
			if (EvaluationOrderChanged != null)
			{
				//invoke all listeners in the thread of their respective listening objects
				Delegate[] delegates = EvaluationOrderChanged.GetInvocationList();
				// This loop uses the same per-handler thread rule as InvokeEvent. A change made to
				// one copy of this rule must be made to every callback.
				foreach (Delegate delegateItem in delegates)
				{
					//cast delegate to control
					Control ctSource = delegateItem.Target as Control;
					//if casting succeeded and invoking is required
					if ((ctSource != null) && ctSource.InvokeRequired)
					{
						// Invokes subscribers in the same thread as the subscriber last invoked on this form
						ctSource.Invoke(delegateItem, new Object[] { sender, e });
					}
					else
					{
						//just dynamic invoke the delegate
						delegateItem.DynamicInvoke(new Object[] { sender, e });
					}
				}
			}
		}

    }
}
