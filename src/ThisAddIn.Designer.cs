namespace S1000Dconverter
{
    // The part VSTO generates (and its runtime drives). Here the host plays Word: it creates the
    // add-in with Word's Application and the pane collection it shows, asks it for its ribbons
    // and calls OnShutdown when Word closes.
    public sealed partial class ThisAddIn
    {
        internal Microsoft.Office.Interop.Word.Application Application;
        internal Microsoft.Office.Tools.CustomTaskPaneCollection CustomTaskPanes;

        public event System.EventHandler Startup;
        public event System.EventHandler Shutdown;

        public ThisAddIn(Microsoft.Office.Interop.Word.Application application, Microsoft.Office.Tools.CustomTaskPaneCollection customTaskPanes)
        {
            this.Application = application;
            this.CustomTaskPanes = customTaskPanes;
            Globals.ThisAddIn = this;
            Globals.Factory = new Microsoft.Office.Tools.Word.ApplicationFactory();
            Globals.Ribbons = new ThisRibbonCollection(Globals.Factory.GetRibbonFactory());
            this.InternalStartup();
            if (this.Startup != null) this.Startup(this, System.EventArgs.Empty);
        }

        // The ribbons Word shows for the add-in, built (and loaded) through ThisRibbonCollection.
        public Microsoft.Office.Tools.Ribbon.RibbonBase[] CreateRibbonObjects()
        {
            return new Microsoft.Office.Tools.Ribbon.RibbonBase[] { Globals.Ribbons.Ribbon1 };
        }

        public void OnShutdown()
        {
            if (this.Shutdown != null) this.Shutdown(this, System.EventArgs.Empty);
        }
    }

    internal sealed partial class Globals
    {
        private Globals()
        {
        }

        internal static ThisAddIn ThisAddIn;
        internal static Microsoft.Office.Tools.Word.ApplicationFactory Factory;
        internal static ThisRibbonCollection Ribbons;
    }
}
