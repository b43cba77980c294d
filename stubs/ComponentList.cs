// Stand-in for the Welririx framework: an applet's state bag.
namespace Welririx.Core.Business
{
    #region Using Directives
    using System.Collections.Generic;
    #endregion

    /// <summary>
    /// An applet's state bag: its components by ID.
    /// </summary>
    public class ComponentList
    {
        #region Private Fields
        private readonly Dictionary<string, object> m_dicComponents = new Dictionary<string, object>();
        #endregion Private Fields

        #region Public Methods

        /// <summary>
        /// Keeps p_objComponent under p_sID.
        /// </summary>
        public void Add(object p_objComponent, string p_sID)
        {
            m_dicComponents[p_sID] = p_objComponent;
        }

        /// <summary>
        /// Gives the component kept under p_sID, null when there is none.
        /// </summary>
        public object GetByID(string p_sID)
        {
            object objComponent;
            m_dicComponents.TryGetValue(p_sID, out objComponent);
            return objComponent;
        }

        /// <summary>
        /// Drops every component.
        /// </summary>
        public void Clear()
        {
            m_dicComponents.Clear();
        }
        #endregion Public Methods
    }
}
