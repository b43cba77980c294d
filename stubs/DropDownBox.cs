// Stand-in for the Welririx framework: the dropdown of its pages.
namespace Welririx.UI.Web.Controls
{
    /// <summary>
    /// A dropdown list.
    /// </summary>
    public class DropDownBox : System.Web.UI.WebControls.DropDownList
    {
    }
}
