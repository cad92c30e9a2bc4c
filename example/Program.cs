// The start: does SharePoint's part, on the stand-in in stubs/, for the Quest link feature
// (ClassLibrary1) and the site control (NameSpaceCustomControl). Each argument is a step, activate or
// deactivate, run as SharePoint runs the feature's receiver; then the control is rendered in a
// request for the site.
using System;
using System.IO;
using System.Web.UI;
using ClassLibrary1;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;
using NameSpaceCustomControl;

namespace Example
{
    public class Program
    {
        public static int Main(string[] args)
        {
            SPWeb web = new SPSite("http://localhost/sites/LearnSharePoint").OpenWeb();
            web.Title = "Learn SharePoint";
            clsFeatureActivator feature = new clsFeatureActivator();
            foreach (string step in args)
            {
                if (step == "activate")
                {
                    feature.FeatureActivated(new SPFeatureReceiverProperties());
                }
                else if (step == "deactivate")
                {
                    feature.FeatureDeactivating(new SPFeatureReceiverProperties());
                }
                else
                {
                    Console.Error.WriteLine("usage: Example.exe [activate|deactivate]...");
                    return 1;
                }
                Console.WriteLine("Quick Launch after " + step + ":");
                foreach (SPNavigationNode node in web.Navigation.QuickLaunch)
                {
                    Console.WriteLine("  " + node.Title + " -> " + node.Url);
                }
            }

            SPContext.Current = new SPContext { Web = web };
            StringWriter html = new StringWriter();
            new CustomControl1().RenderControl(new HtmlTextWriter(html));
            Console.WriteLine(html);
            return 0;
        }
    }
}
