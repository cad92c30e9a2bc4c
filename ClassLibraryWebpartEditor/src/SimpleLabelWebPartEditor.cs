/*
 * Gives a web part's edit view two captioned text boxes: one for the font size and one for the
 * label text. SyncChanges copies the edited SimpleLabelWebpart's values into the boxes, and
 * ApplyChanges writes them back. Both call EnsureChildControls first, so the boxes exist even if
 * the control tree has not yet been built.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
namespace ClassLibraryWebpartEditor {
public class SimpleLabelWebPartEditor: EditorPart
{
    TextBox txtFontsize;
    Label lblFontSizeDescription;
    TextBox txtLabelValue;
    Label lbldescription;
    protected override void CreateChildControls()
    {
        txtFontsize = new TextBox();
        txtLabelValue = new TextBox();
        lblFontSizeDescription = new Label();
        lblFontSizeDescription.Text = "Enter Font Size";
        lbldescription = new Label();
        lbldescription.Text = "Enter Label text";
        Controls.Add(lblFontSizeDescription);
        Controls.Add(new LiteralControl("<br>"));
        Controls.Add(txtFontsize);
        Controls.Add(new LiteralControl("<br>"));
        Controls.Add(lbldescription);
        Controls.Add(new LiteralControl("<br>"));
        Controls.Add(txtLabelValue);
    }
    public override void SyncChanges()
    {
        EnsureChildControls();
        // The cast assumes the edited part is a SimpleLabelWebpart, so an editor attached to any
        // other part type throws here.
        SimpleLabelWebpart slw = (SimpleLabelWebpart)WebPartToEdit;
        txtLabelValue.Text = slw.LabelData;
        // A part that was never edited holds 0, so the box shows "0" rather than staying empty.
        txtFontsize.Text = slw.FontSizeValue.ToString();
    }
    public override bool ApplyChanges()
    {
        EnsureChildControls();
        SimpleLabelWebpart slw = (SimpleLabelWebpart)WebPartToEdit;
        // Non-numeric or empty text, or a value outside the Int16 range, applies no change and
        // asks again for the font size.
        short fontSize;
        if (!Int16.TryParse(txtFontsize.Text, out fontSize))
        {
            // The caption changes to say what went wrong, and the label text is not saved either,
            // because the assignments below are skipped.
            lblFontSizeDescription.Text = "Enter Font Size as a whole number";
            return false;
        }
        // The short widens to int, so negative values and zero are stored, but the web part only
        // applies sizes above 0.
        slw.FontSizeValue = fontSize;
        slw.LabelData = txtLabelValue.Text;
        return true;
    }

}
}
