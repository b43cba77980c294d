// Stand-in for the Welririx framework: the values a variable starts from.
namespace Welririx.Core
{
    /// <summary>
    /// The values a variable starts from.
    /// </summary>
    public static class NullDefault
    {
        public const bool BoolDefault = false;
        public const int IntDefault = 0;
        public const string StringDefault = "";
    }
}
