using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Web.UI;
using System.Web.UI.WebControls;
using ClassLibrary1;
using ClassLibraryWebpart;
using Microsoft.SharePoint;
using Microsoft.SharePoint.Navigation;
using NameSpaceCustomControl;
using Xunit;

namespace Tests
{
    // Every test here works on the feature's fixed site, so they stay in one class and start empty.
    public class FeatureTests
    {
        private readonly clsFeatureActivator feature = new clsFeatureActivator();
        /// <summary>
        /// This is the same URL as the feature's site, so the receiver calls below act on this very
        /// collection.
        /// </summary>
        private readonly SPNavigationNodeCollection quickLaunch =
            new SPSite("http://localhost/sites/LearnSharePoint").OpenWeb().Navigation.QuickLaunch;

        public FeatureTests()
        {
            // Nodes() returns a copy, so deleting inside the loop does not change the list being
            // enumerated, which a List enumerator would reject.
            foreach (SPNavigationNode node in Nodes())
            {
                quickLaunch.Delete(node);
            }
        }

        private List<SPNavigationNode> Nodes()
        {
            return quickLaunch.Cast<SPNavigationNode>().ToList();
        }

        [Fact]
        public void ActivationPutsQuestFirstAndDeactivationRemovesIt()
        {
            SPNavigationNode home = quickLaunch.AddAsFirst(new SPNavigationNode("Home", "default.aspx"));
            feature.FeatureActivated(new SPFeatureReceiverProperties());
            // Expects the Quest link to be ahead of the Home node that was already there.
            Assert.Equal(new[] { "Quest SitePages/PageA.aspx", "Home default.aspx" }, Nodes().Select(n => n.Title + " " + n.Url));
            feature.FeatureDeactivating(new SPFeatureReceiverProperties());
            Assert.Equal(new[] { home }, Nodes());
        }

        [Fact]
        public void DeactivationRemovesOnlyTheFirstQuestOfThatExactTitle()
        {
            SPNavigationNode lowerCase = quickLaunch.AddAsFirst(new SPNavigationNode("quest", "other.aspx"));
            feature.FeatureActivated(new SPFeatureReceiverProperties());
            // After the first activation the order is [Quest, quest]. After the second it is
            // [newer Quest, older, quest], so one deactivation must drop the newer node.
            SPNavigationNode older = Nodes()[0];
            feature.FeatureActivated(new SPFeatureReceiverProperties());
            feature.FeatureDeactivating(new SPFeatureReceiverProperties());
            Assert.Equal(new[] { older, lowerCase }, Nodes());
            feature.FeatureDeactivating(new SPFeatureReceiverProperties());
            // The second of these runs with no "Quest" left and must not fail, and the lowercase
            // node still survives, so the title match is case-sensitive.
            feature.FeatureDeactivating(new SPFeatureReceiverProperties());
            Assert.Equal(new[] { lowerCase }, Nodes());
        }
    }

    public class PartTests
    {
        [Fact]
        public void CustomControlShowsTheCurrentSite()
        {
            SPWeb web = new SPSite("http://localhost/sites/Other").OpenWeb();
            web.Title = "Other site";
            // The control is handed no web directly, so the expected text can only come from this
            // context's web.
            SPContext.Current = new SPContext { Web = web };
            StringWriter html = new StringWriter();
            new CustomControl1().RenderControl(new HtmlTextWriter(html));
            Assert.Contains("The Site title is Other site<br/>The URL of the site is http://localhost/sites/Other", html.ToString());
        }

        [Fact]
        public void SimpleLabelWebPartHoldsOneFixedLabel()
        {
            SimpleLabelWebPart part = new SimpleLabelWebPart();
            // FindControl builds the child controls first, as a page does before it renders.
            part.FindControl("none");
            // Assert.Single fails unless there is exactly one child control, and IsType fails
            // unless that child is exactly a Label.
            Label label = Assert.IsType<Label>(Assert.Single(part.Controls.Cast<Control>()));
            Assert.Equal(" Hey this is the label", label.Text);
        }
    }
}
