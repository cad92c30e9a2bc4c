/*
 * Renders the current SharePoint site's title and URL as text, separated by a line break, inside
 * the control's markup.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;


namespace NameSpaceCustomControl
{
    public class CustomControl1 : WebControl
    {
        protected override void RenderContents(HtmlTextWriter output)
        {
            // The site comes from the current SharePoint request context, so rendering depends on
            // running within a SharePoint page.
            SPWeb oWeb1 = SPContext.Current.Web;
            output.Write("The Site title is " + oWeb1.Title);
            output.Write("<br/>");
            output.Write("The URL of the site is " + oWeb1.Url);

        }
    }
}
