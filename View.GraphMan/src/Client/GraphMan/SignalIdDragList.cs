/*
 * Applies a dragged list of signal id strings to whatever it is dropped on: a GraphManager, a
 * Graph, a YAxis or a ChannelRef. Each id is wrapped in a ChannelRef at drop time. The drop is
 * either handed on to ChannelRef.OnDrop per id, or the ids are split into digital and analog
 * channels and placed on y axes built here. Shift and Control, read at the moment of the drop,
 * choose how the axes are built. Callers fill the list with Add before the drop.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;

using qualelia.Client.GraphMan.Interfaces;

namespace qualelia.Client.GraphMan
{
    // drag and drop object. Can drop on YAxis, Graph or GraphManager
    internal class SignalIdDragList : CollectionBase, IDragDropObject
    {
        /// <summary>
        /// Passed to each ChannelRef built for the per-id drops. The grouping branches pass true
        /// instead.
        /// </summary>
        bool isGraphMan;

        public SignalIdDragList(bool isGraphMan)
        {
            this.isGraphMan = isGraphMan;
        }

        /// <summary>
        /// Stores the id in CollectionBase's inner list and returns its index there.
        /// </summary>
        public int Add(string id)
        {
            return List.Add(id); ;
        }

        #region IDragDropObject Members

        /// <summary>
        /// A target of any other type does nothing unless the list holds exactly one id.
        /// </summary>
        public void OnDrop(object dropOver, int position, Point dropPoint)
        {
            // handle the case that there is only one signal
            if (Count == 1)
            {
                // With one id the whole drop, modifiers included, is left to ChannelRef.OnDrop.
                ChannelRef r = new ChannelRef((string)List[0], isGraphMan);
                r.OnDrop(dropOver, position, dropPoint);
                return;
            }

            // These reflect the keys held when OnDrop runs, not when the drag began.
            bool shiftPressed = (Control.ModifierKeys & Keys.Shift) == Keys.Shift;
            bool controlPressed = (Control.ModifierKeys & Keys.Control) == Keys.Control;
            if (dropOver is GraphManager)
            {
                GraphManager gm = (GraphManager)dropOver;
                // create when needed
                if (!shiftPressed && !controlPressed)
                {
                    // Without modifiers each id is dropped on its own with the same position and
                    // point, as if dragged singly.
                    for (int i = 0; i < Count; ++i)
                    {
                        ChannelRef r = new ChannelRef((string)List[i], isGraphMan);
                        r.OnDrop(dropOver, position, dropPoint);
                    }
                }
                else // create new for each
                {
                    // Digital channels are kept apart so they can share an axis while analog ones
                    // are laid out per the modifier.
                    ArrayList ar = new ArrayList(Count);//the each graph
                    ArrayList arDigi = new ArrayList(Count);//one graph for all digi signals
                    for (int i = 0; i < Count; ++i)
                    {
                        ChannelRef r = new ChannelRef((string)List[i], true);
                        if (r.Digital)
                            arDigi.Add(r);
                        else
                            ar.Add(r);
                    }

                    // The graph index is worked out from client coordinates, so this conversion
                    // must come first; the passed position is overwritten.
                    dropPoint = gm.PointToClient(dropPoint);
                    position = gm.GetGraphIndexFromPoint(dropPoint.X, dropPoint.Y);
                    Graph g = gm.AddNewGraph(position);
                    // Shift puts every channel, analog first and then digital, on one axis scaled
                    // -10000 to 10000. Control gives digital channels one shared 0..1 axis and
                    // each analog channel its own 0..1 axis.
                    if (shiftPressed)
                    {
                        YAxis yA = new YAxis(g, new ScaleDouble(-10000, 10000));
                        if (ar.Count > 0)
                            yA.AddChannels(ar, -1);
                        if (arDigi.Count > 0)
                            yA.AddChannels(arDigi, -1);
                    }
                    else if (controlPressed)
                    {
                        if (arDigi.Count > 0)
                        {
                            YAxis yADigi = new YAxis(g, new ScaleDouble(0, 1));
                            yADigi.AddChannels(arDigi, -1);
                        }
                        
                        foreach (ChannelRef addCh in ar)
                        {
                            YAxis yA = new YAxis(g, new ScaleDouble(0, 1));
                            yA.AddChannel(addCh, -1);
                        }
                    }
                }
            }
            else if (dropOver is Graph)
            {
                ArrayList ar = new ArrayList(Count);
                ArrayList arDigi = new ArrayList(Count);
                for (int i = 0; i < Count; ++i)
                {
                    ChannelRef r = new ChannelRef((string)List[i], true);
                    if (r.Digital)
                        arDigi.Add(r);
                    else
                        ar.Add(r);
                }

                Graph g = (Graph)dropOver;
                // Digital channels join the graph's first y axis, and only if it is a YAxis;
                // otherwise they are not added.
                YAxis yAD = g.yAxises[0] as YAxis;
                if (yAD != null && arDigi.Count > 0)
                    yAD.AddChannels(arDigi, -1);
                if (ar.Count > 0)
                {
                    // Shift gives all analog channels one shared -10000..10000 axis; without it
                    // each gets its own 0..1 axis, whatever Control's state.
                    if (shiftPressed)
                    {
                        YAxis yA = new YAxis(g, new ScaleDouble(-10000, 10000));
                        yA.AddChannels(ar, -1);
                    }
                    else
                    {
                        foreach (ChannelRef addCh in ar)
                        {
                            YAxis yA = new YAxis(g, new ScaleDouble(0, 1));
                            yA.AddChannel(addCh, -1);
                        }
                    }
                }
            }
            else if (dropOver is YAxis || dropOver is ChannelRef)
            {
                // Each id is dropped with position -1, leaving placement to ChannelRef.OnDrop.
                for (int i = 0; i < Count; ++i)
                {
                    ChannelRef r = new ChannelRef((string)List[i], isGraphMan);
                    r.OnDrop(dropOver, -1, dropPoint);
                }
            }
        }
        #endregion

    }
}
