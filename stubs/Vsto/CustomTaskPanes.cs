// Stand-in for the VSTO runtime's custom task panes (Microsoft.Office.Tools.CustomTaskPane and
// CustomTaskPaneCollection). Word docks a pane's control beside the document while the pane is visible;
// here the host does that: it watches VisibleChanged (on a pane, or on the collection for all its panes).
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace Microsoft.Office.Tools
{
    public class CustomTaskPane
    {
        private bool visible;

        internal CustomTaskPane(UserControl control, string title)
        {
            Control = control;
            Title = title;
        }

        public UserControl Control { get; private set; }
        public string Title { get; private set; }

        // A new pane stays hidden until Visible is set to true.
        public bool Visible
        {
            get { return visible; }
            set
            {
                if (visible == value) return;
                visible = value;
                if (VisibleChanged != null) VisibleChanged(this, EventArgs.Empty);
            }
        }

        public event EventHandler VisibleChanged;
    }

    public class CustomTaskPaneCollection
    {
        private readonly List<CustomTaskPane> panes = new List<CustomTaskPane>();

        // Raised with the pane as sender whenever one of this collection's panes is shown or hidden.
        public event EventHandler VisibleChanged;

        public CustomTaskPane Add(UserControl control, string title)
        {
            CustomTaskPane pane = new CustomTaskPane(control, title);
            pane.VisibleChanged += (s, e) => { if (VisibleChanged != null) VisibleChanged(s, e); };
            panes.Add(pane);
            return pane;
        }

        public int Count { get { return panes.Count; } }

        // Zero-based, as NewDMform.RemoveTaskPaneWithTitle walks it.
        public CustomTaskPane this[int index] { get { return panes[index]; } }

        // Removing a pane takes it off the screen.
        public void RemoveAt(int index)
        {
            CustomTaskPane pane = panes[index];
            panes.RemoveAt(index);
            pane.Visible = false;
        }
    }
}
