// Stand-in for the Welririx framework: conversions between values.
namespace Welririx.Core
{
    /// <summary>
    /// Conversions between values.
    /// </summary>
    public static class Converter
    {
        /// <summary>
        /// Gives the value's string, NullDefault.StringDefault for null.
        /// </summary>
        public static string CastToString(object p_objValue)
        {
            return p_objValue == null ? NullDefault.StringDefault : p_objValue.ToString();
        }
    }
}
