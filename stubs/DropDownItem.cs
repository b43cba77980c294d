// Stand-in for the Welririx framework: an item of a DropDownBox.
namespace Welririx.UI.Web.Controls
{
    #region Using Directives
    using System.Web.UI.WebControls;
    #endregion

    /// <summary>
    /// An item of a DropDownBox, added to its Items as a ListItem.
    /// </summary>
    public class DropDownItem
    {
        #region Private Fields
        private readonly ListItem m_objItem;
        #endregion Private Fields

        #region Constructors
        public DropDownItem(string p_sText, string p_sValue, string p_sToolTip)
        {
            m_objItem = new ListItem(p_sText, p_sValue);
            m_objItem.Attributes["title"] = p_sToolTip;
        }
        #endregion Constructors

        public static implicit operator ListItem(DropDownItem p_objItem)
        {
            return p_objItem.m_objItem;
        }
    }
}
