// Stand-in for the Welririx framework: how grave a failed Result is.
namespace Welririx.Core
{
    /// <summary>
    /// How grave a failed Result is.
    /// </summary>
    public enum ResultSeverity
    {
        Critical
    }
}
