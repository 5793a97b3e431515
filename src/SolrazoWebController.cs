/*
 * Shows a WebView2 browser in a dialog window that opens on a fixed start page.
 */
using System.Windows.Forms;

namespace S1000Dconverter
{
    public partial class SolrazoWebController : Form
    {
        public SolrazoWebController()
        {
            InitializeComponent();
        }

        private void webView_NavigationCompleted(object sender, Microsoft.Web.WebView2.Core.CoreWebView2NavigationCompletedEventArgs e)
        {
            // Hiding and then reshowing the view after each finished navigation forces it to be
            // redrawn.
            this.webView.Visible = false;
            this.webView.Visible = true;
        }
    }
}
