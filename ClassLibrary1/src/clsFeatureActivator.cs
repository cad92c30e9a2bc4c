/*
 * Adds a Quest link to SitePages/PageA.aspx at the top of one fixed site's Quick Launch when the
 * feature activates, and removes the first Quick Launch node titled Quest when it deactivates.
 * Both handlers open that site by its hard-coded URL and dispose of the site and web through using
 * blocks.
 */
using System.Security.Permissions;
using Microsoft.SharePoint;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Security.AccessControl;
using Microsoft.SharePoint.Navigation;



namespace ClassLibrary1
{
    public class clsFeatureActivator : Microsoft.SharePoint.SPFeatureReceiver
    {
        public override void FeatureInstalled(Microsoft.SharePoint.SPFeatureReceiverProperties properties) { }

        public override void FeatureUninstalling(Microsoft.SharePoint.SPFeatureReceiverProperties properties) { }

        public override void FeatureActivated(Microsoft.SharePoint.SPFeatureReceiverProperties properties)
        {
            using (SPSite site = new SPSite("http://localhost/sites/LearnSharePoint"))
            using (SPWeb web = site.OpenWeb())
            {
                SPNavigationNodeCollection quickLaunch = web.Navigation.QuickLaunch;
                SPNavigationNode node = new SPNavigationNode("Quest", @"SitePages/PageA.aspx");
                // Each activation adds another node, so activating twice leaves two Quest links.
                quickLaunch.AddAsFirst(node);   // Add link

                web.Update();
            }
        }

        public override void FeatureDeactivating(Microsoft.SharePoint.SPFeatureReceiverProperties properties)
        {
            
            using (SPSite site = new SPSite("http://localhost/sites/LearnSharePoint"))
            using (SPWeb web = site.OpenWeb())
            {
                SPNavigationNodeCollection quickLaunch = web.Navigation.QuickLaunch;

                foreach (SPNavigationNode navNode in quickLaunch)
                {
                    // The match is on the exact, case-sensitive title only, so any node titled
                    // Quest counts.
                    if (navNode.Title == "Quest")
                    {

                        quickLaunch.Delete(navNode);     // Delete Link
                        web.Update();
                        // Returning right after the delete stops the foreach from going on over a
                        // collection it just changed, so only the first match is removed.
                        return;
                    }
                }  
            }
             
           
        }
    }
}
