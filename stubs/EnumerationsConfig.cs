// Stand-in for the Welririx framework: the enumerations' settings.
namespace Welririx.Core.Configuration
{
    #region Using Directives
    using System;
    #endregion

    /// <summary>
    /// The enumerations' settings.
    /// </summary>
    public class EnumerationsConfig
    {
        /// <summary>
        /// Gives the EnumerationUtil of the enumeration p_type.
        /// </summary>
        public EnumerationUtil GetEnumerationUtil(Type p_type)
        {
            return new EnumerationUtil(p_type);
        }
    }
}
