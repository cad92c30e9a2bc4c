/*
 * A web part whose only content is one label with fixed text, created when ASP.NET builds its
 * child controls.
 */
using System.Xml.Serialization;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.WebControls;

namespace ClassLibraryWebpart
{
    public class SimpleLabelWebPart : WebPart
    {
        protected override void CreateChildControls()
        {
            base.CreateChildControls();
            Label lbl = new Label();
            lbl.Text = " Hey this is the label";
            // Without this Add, the label is never rendered.
            this.Controls.Add(lbl);


        }

    }
}
