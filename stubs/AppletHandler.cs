// Stand-in for the Welririx framework: the host that opens an applet (Applet.axd?Applet=<class>).
namespace Welririx.UI.Web
{
    #region Using Directives
    using System;
    using System.Web;
    using System.Web.Compilation;
    using System.Web.SessionState;
    using Welririx.Core;
    #endregion

    /// <summary>
    /// Creates the applet that the query's Applet names, keeps it in the session and sends the browser to its view page.
    /// </summary>
    public class AppletHandler : IHttpHandler, IRequiresSessionState
    {
        /// <summary>
        /// The session key of the open applet.
        /// </summary>
        internal const string m_SessionApplet = "Welririx.Applet";

        public bool IsReusable
        {
            get { return false; }
        }

        public void ProcessRequest(HttpContext p_objContext)
        {
            Result result = Result.Success;
            string sApplet = p_objContext.Request.QueryString["Applet"];
            Type type = BuildManager.GetType(sApplet, false);
            VisualApplet objApplet = type == null ? null : Activator.CreateInstance(type) as VisualApplet;

            if (objApplet != null)
            {
                result += objApplet.SetDefaultValues();
                if (result.IsSuccess)
                {
                    result += objApplet.InitView();
                }
            }
            else
            {
                result += new Result(this, 0, ResultSeverity.Critical, "No applet " + sApplet + ".");
            }

            if (result.IsSuccess)
            {
                p_objContext.Session[m_SessionApplet] = objApplet;
                p_objContext.Response.Redirect(objApplet.ViewPage);
            }
            else
            {
                p_objContext.Response.Write(HttpUtility.HtmlEncode(result.ToString()));
            }
        }
    }
}
