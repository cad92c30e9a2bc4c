/*
 * Shows a label whose text and optional point size come from two shared personalization
 * properties. It also supplies an extra editor part that lets a user in edit mode change both
 * values. CreateChildControls builds the label from the stored fields, with the text HTML-encoded,
 * and CreateEditorParts appends SimpleLabelWebPartEditor to the base part's editors.
 */
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;
using System.Collections.Generic;

namespace ClassLibraryWebpartEditor {
public class SimpleLabelWebpart: WebPart
{
    /// <summary>
    /// Starts empty so a part that was never edited renders a blank label.
    /// </summary>
    private string _strLblData = "";
    private int _intFontSize;
    /// <summary>
    /// WebBrowsable(false) keeps both properties out of the generic property grid, so the custom
    /// editor is the only place to change them. Shared scope stores one value for all users.
    /// </summary>
    [ Personalizable(PersonalizationScope.Shared), WebBrowsable(false), WebDisplayName("Personalize your Label data"), WebDescription("This label is a personalized webpart")]
    public string LabelData
    {
        get
        {
            return _strLblData;
        }
        set
        {
            _strLblData = value;
        }
    }
    [WebDescription("This label is a customized webpart"), WebBrowsable(false), WebDisplayName("Customize font size for every one"), Personalizable(PersonalizationScope.Shared)]
    public int FontSizeValue
    {
        get
        {
            return _intFontSize;
        }
        set
        {
            _intFontSize = value;
        }
    }
    protected override void CreateChildControls()
    {
        SetPersonalizationDirty();
        base.CreateChildControls();
        Label lbl = new Label();
        // The int becomes a font size in points; it stays 0 until an editor sets it, and until
        // then the label keeps the page's font size.
        if (_intFontSize > 0)
        {
            lbl.Font.Size = _intFontSize;
        }
        // Encoding makes any markup typed in the editor display as literal text instead of being
        // rendered.
        lbl.Text = HttpUtility.HtmlEncode(_strLblData);
        Controls.Add(lbl);    
    }
    public override EditorPartCollection CreateEditorParts()
    {
        List<EditorPart> ltEditors = new List<EditorPart>(1);
        EditorPart sle = new SimpleLabelWebPartEditor();
        // The editor's ID is derived from the part's own ID, so each part on a page gets a
        // distinct editor ID: for example, a part with ID "wp1" gives "wp1Label Editor".
        sle.ID = this.ID + "Label Editor";
        ltEditors.Add(sle);
        EditorPartCollection originalEditors = base.CreateEditorParts();
        // The base part's editors come first in the combined collection, followed by the custom
        // one.
        return new EditorPartCollection(originalEditors, ltEditors);
    }
}
}
