// Stand-in for the Welririx framework: the values of one enumeration and their display texts.
namespace Welririx.Core.Configuration
{
    #region Using Directives
    using System;
    using System.Collections;
    #endregion

    /// <summary>
    /// Enumerates the values of one enumeration, as System.Enum.
    /// </summary>
    public class EnumerationUtil : IEnumerable
    {
        #region Private Fields
        private readonly Type m_type;
        #endregion Private Fields

        #region Constructors
        public EnumerationUtil(Type p_type)
        {
            m_type = p_type;
        }
        #endregion Constructors

        #region Public Methods
        public IEnumerator GetEnumerator()
        {
            return Enum.GetValues(m_type).GetEnumerator();
        }

        /// <summary>
        /// Gives the text a user sees for p_enumValue: its name.
        /// </summary>
        public string GetDisplayText(Enum p_enumValue)
        {
            return p_enumValue.ToString();
        }
        #endregion Public Methods
    }
}
