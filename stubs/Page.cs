// Stand-in for the Welririx framework: the base of an applet's view page.
namespace Welririx.UI.Web.Controls
{
    #region Using Directives
    using System;
    using System.Web;
    using System.Web.UI;
    using Welririx.Core;
    #endregion

    /// <summary>
    /// Shows the session's applet: its InitialLoad on the first request, the page event a post names after that.
    /// </summary>
    public class Page : System.Web.UI.Page
    {
        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Result result = Result.Success;
            VisualApplet objApplet = Session[AppletHandler.m_SessionApplet] as VisualApplet;

            if (objApplet != null)
            {
                objApplet.View = this;
                if (!IsPostBack)
                {
                    result += objApplet.InitialLoad();
                }
                else if (Request.Form["PageEvent"] != null)
                {
                    result += (Result)objApplet.GetType().GetMethod(Request.Form["PageEvent"]).Invoke(objApplet, null);
                }

                if (objApplet.IsClosed)
                {
                    Session.Remove(AppletHandler.m_SessionApplet);
                    Response.Redirect("~/Applet.axd?Applet=" + objApplet.GetType().FullName);
                }

                Title = objApplet.ViewTabTitle;
            }
            else
            {
                result += new Result(this, 0, ResultSeverity.Critical, "No applet is open: open it through Applet.axd.");
            }

            if (!result.IsSuccess)
            {
                Form.Controls.Add(new LiteralControl("<pre>" + HttpUtility.HtmlEncode(result.ToString()) + "</pre>"));
            }
        }
    }
}
