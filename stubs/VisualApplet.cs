// Stand-in for the Welririx framework: the base of an applet that a view page shows.
namespace Welririx.UI.Web
{
    #region Using Directives
    using System;
    using System.Linq;
    using System.Web.UI;
    using System.Xml.Linq;
    using Welririx.Core;
    using Welririx.Core.Business;
    using Welririx.Core.Configuration;
    using Welririx.Core.Security;
    using Welririx.UI.Web.Controls;
    #endregion

    /// <summary>
    /// The base of an applet: its state, its view page and what the host and the page call on it.
    /// </summary>
    public abstract class VisualApplet
    {
        #region Private Fields
        private readonly ComponentList m_objCompList = new ComponentList();
        private readonly User m_objCurrentUser = new User();
        #endregion Private Fields

        #region Internal Properties

        /// <summary>
        /// Gets the url of the view page, as SetViewPage recorded it.
        /// </summary>
        internal string ViewPage { get; private set; }

        /// <summary>
        /// Gets the view page's title, as SetViewTabTitle recorded it.
        /// </summary>
        internal string ViewTabTitle { get; private set; }

        /// <summary>
        /// Gets whether CloseView ended the applet.
        /// </summary>
        internal bool IsClosed { get; private set; }

        /// <summary>
        /// Gets or sets the view page that serves the current request.
        /// </summary>
        internal Control View { get; set; }
        #endregion Internal Properties

        #region Protected Properties

        /// <summary>
        /// Gets the url of the applet's view page.
        /// </summary>
        protected abstract string PageUrl { get; }

        /// <summary>
        /// Gets the virtual folder of the applet's pages: its namespace as folders, then its name less "Applet".
        /// </summary>
        protected string PagePath
        {
            get { return "~/" + GetType().Namespace.Replace('.', '/') + "/" + GetType().Name.Replace("Applet", NullDefault.StringDefault); }
        }

        /// <summary>
        /// Gets the applet's state bag.
        /// </summary>
        protected ComponentList CompList
        {
            get { return m_objCompList; }
        }

        /// <summary>
        /// Gets the signed-in user.
        /// </summary>
        protected User CurrentUser
        {
            get { return m_objCurrentUser; }
        }
        #endregion Protected Properties

        #region Public Methods

        /// <summary>
        /// Sets the view page of the applet.
        /// </summary>
        public virtual Result InitView()
        {
            return Result.Success;
        }
        #endregion Public Methods

        #region Protected Methods

        /// <summary>
        /// Sets up the applet's state when the host creates it.
        /// </summary>
        protected internal virtual Result SetDefaultValues()
        {
            return Result.Success;
        }

        /// <summary>
        /// Fills the view page on its first request.
        /// </summary>
        protected internal virtual Result InitialLoad()
        {
            return Result.Success;
        }

        /// <summary>
        /// Clears the applet's state when it closes.
        /// </summary>
        protected virtual void CleanUpStateSettings()
        {
            CompList.Clear();
        }

        /// <summary>
        /// Records the view page that the host sends the browser to.
        /// </summary>
        protected Result SetViewPage(string p_sUrl)
        {
            ViewPage = p_sUrl;
            return Result.Success;
        }

        /// <summary>
        /// Records the view page's title.
        /// </summary>
        protected Result SetViewTabTitle(string p_sTitle)
        {
            ViewTabTitle = p_sTitle;
            return Result.Success;
        }

        /// <summary>
        /// Sets p_sMessage to this applet's string p_sID in ServerApplication.Strings, when it holds one.
        /// </summary>
        protected Result LoadLocalString(ref string p_sMessage, string p_sID)
        {
            XElement objString = ServerApplication.Strings.Root.Elements("String").FirstOrDefault(obj => (string)obj.Attribute("Applet") == GetType().FullName && (string)obj.Attribute("ID") == p_sID);
            if (objString != null)
            {
                p_sMessage = objString.Value;
            }

            return Result.Success;
        }

        /// <summary>
        /// Creates the component whose class the moniker names; null when there is none.
        /// </summary>
        protected object NewComponent(string p_sMoniker, User p_objUser)
        {
            Type type = GetType().Assembly.GetType(p_sMoniker);
            return type == null ? null : Activator.CreateInstance(type);
        }

        /// <summary>
        /// Finds the view page's control p_sID.
        /// </summary>
        protected Control FindControl(string p_sID)
        {
            return View.FindControl(p_sID);
        }

        /// <summary>
        /// Gives the value of the view page's DropDownBox whose ID contains p_sName; null when there is none.
        /// </summary>
        protected object GetControlValueContaining(string p_sName)
        {
            DropDownBox ddbControl = FindControlContaining(View, p_sName) as DropDownBox;
            return ddbControl == null ? null : ddbControl.SelectedValue;
        }

        /// <summary>
        /// Clears the applet's state and ends it: the page then opens it afresh.
        /// </summary>
        protected Result CloseView()
        {
            CleanUpStateSettings();
            IsClosed = true;
            return Result.Success;
        }
        #endregion Protected Methods

        #region Private Methods
        private static Control FindControlContaining(Control p_objParent, string p_sName)
        {
            foreach (Control objControl in p_objParent.Controls)
            {
                Control objFound = objControl.ID != null && objControl.ID.Contains(p_sName) ? objControl : FindControlContaining(objControl, p_sName);
                if (objFound != null)
                {
                    return objFound;
                }
            }

            return null;
        }
        #endregion Private Methods
    }
}
