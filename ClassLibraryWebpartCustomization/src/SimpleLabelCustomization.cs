/*
 * Shows one per-user string in a label inside a web part. The string is edited through the web
 * part property editor and kept by personalization, and it is shown when the child controls are
 * built.
 */
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;

namespace ClassLibraryWebpartCustomization
{
    public class SimpleLabelCustomization : System.Web.UI.WebControls.WebParts.WebPart
    {
        /// <summary>
        /// Empty by default, so the label shows nothing until a user sets a value.
        /// </summary>
        private string _strLblData = "";

        [
        System.Web.UI.WebControls.WebParts.Personalizable(PersonalizationScope.User),
        WebBrowsable(true),
        WebDisplayName("What do you want to see on Label"),
        WebDescription("This label is a customized webpart")
        ]

        public string LabelData
        {
            get
            {
                return _strLblData;
            }
            set
            {
                // Flags the part's personalization state as changed so the framework saves the new
                // value for the user.
                SetPersonalizationDirty();
                _strLblData = value;
            }
        }

        protected override void CreateChildControls()
        {
            base.CreateChildControls();

            Label lblResult = new Label();
            // The text is copied when the child controls are built, encoded so that it shows
            // literally instead of being rendered as markup.
            lblResult.Text = HttpUtility.HtmlEncode(_strLblData);
            // Adding the label to the controls collection makes it render as the part's body.
            this.Controls.Add(lblResult);
        }
    }
}
