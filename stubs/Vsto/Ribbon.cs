// Stand-in for the VSTO runtime's ribbon model (Microsoft.Office.Tools.Ribbon): the designer-built tree
// RibbonBase -> Tabs -> Groups -> Items. Word renders it and raises its events; here the host does:
// it reads the tree, raises Load once (RibbonBase.PerformLoad, which RibbonCollectionBase.GetRibbon does
// when it builds a ribbon) and raises a button's Click (RibbonButton.PerformClick).
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Drawing;
using Microsoft.Office.Core;

namespace Microsoft.Office.Tools.Ribbon
{
    public delegate void RibbonUIEventHandler(object sender, RibbonUIEventArgs e);
    public delegate void RibbonControlEventHandler(object sender, RibbonControlEventArgs e);

    public class RibbonUIEventArgs : EventArgs { }
    public class RibbonControlEventArgs : EventArgs { }

    public enum RibbonControlIdType { Custom = 0, Office = 1 }

    public class RibbonControlId
    {
        public RibbonControlIdType ControlIdType { get; set; }
    }

    public class RibbonFactory
    {
        public RibbonTab CreateRibbonTab() { return new RibbonTab(); }
        public RibbonGroup CreateRibbonGroup() { return new RibbonGroup(); }
        public RibbonButton CreateRibbonButton() { return new RibbonButton(); }
        public RibbonSeparator CreateRibbonSeparator() { return new RibbonSeparator(); }
    }

    public abstract class RibbonComponent
    {
        public string Name { get; set; }
    }

    public abstract class RibbonControl : RibbonComponent { }

    public class RibbonButton : RibbonControl
    {
        internal RibbonButton() { }
        public string Label { get; set; }
        public Image Image { get; set; }
        public bool ShowImage { get; set; }
        public RibbonControlSize ControlSize { get; set; }
        public event RibbonControlEventHandler Click;

        // What Word does when the button is pressed.
        public void PerformClick()
        {
            if (Click != null) Click(this, new RibbonControlEventArgs());
        }
    }

    public class RibbonSeparator : RibbonControl
    {
        internal RibbonSeparator() { }
    }

    public class RibbonControlCollection : Collection<RibbonControl> { }
    public class RibbonGroupCollection : Collection<RibbonGroup> { }
    public class RibbonTabCollection : Collection<RibbonTab> { }

    public class RibbonGroup : RibbonComponent
    {
        private readonly RibbonControlCollection items = new RibbonControlCollection();
        internal RibbonGroup() { }
        public string Label { get; set; }
        public RibbonControlCollection Items { get { return items; } }
        // Layout is Word's business: nothing to hold back or redo here.
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    public class RibbonTab : RibbonComponent
    {
        private readonly RibbonControlId controlId = new RibbonControlId();
        private readonly RibbonGroupCollection groups = new RibbonGroupCollection();
        internal RibbonTab() { }
        public string Label { get; set; }
        public RibbonControlId ControlId { get { return controlId; } }
        public RibbonGroupCollection Groups { get { return groups; } }
        // Layout is Word's business: nothing to hold back or redo here.
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }
        public void PerformLayout() { }
    }

    // Derives from Component, as the real one does, for the designer's Dispose(bool) override.
    public abstract class RibbonBase : Component
    {
        private readonly RibbonTabCollection tabs = new RibbonTabCollection();
        private bool loaded;

        protected RibbonBase(RibbonFactory factory)
        {
            Factory = factory;
        }

        public RibbonFactory Factory { get; private set; }
        public string Name { get; set; }
        public string RibbonType { get; set; }
        public RibbonTabCollection Tabs { get { return tabs; } }
        public event RibbonUIEventHandler Load;
        public void SuspendLayout() { }
        public void ResumeLayout(bool performLayout) { }

        // What Word does once when it first shows the ribbon; later calls do nothing.
        public void PerformLoad()
        {
            if (loaded) return;
            loaded = true;
            if (Load != null) Load(this, new RibbonUIEventArgs());
        }
    }

    // Holds the add-in's ribbons (generated ThisRibbonCollection derives from it): GetRibbon<T>() builds
    // the ribbon of type T the first time it is asked for, loads it, and returns that same one after.
    public abstract class RibbonCollectionBase
    {
        private readonly Collection<RibbonBase> ribbons = new Collection<RibbonBase>();

        protected RibbonCollectionBase(RibbonFactory factory) { }

        protected T GetRibbon<T>() where T : RibbonBase
        {
            foreach (RibbonBase ribbon in ribbons)
                if (ribbon is T) return (T)ribbon;
            T created = (T)Activator.CreateInstance(typeof(T), true);
            ribbons.Add(created);
            created.PerformLoad();
            return created;
        }
    }
}
