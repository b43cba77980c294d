// Stand-in for the Welririx framework: the signed-in user. There is no sign-in here.
namespace Welririx.Core.Security
{
    /// <summary>
    /// The signed-in user.
    /// </summary>
    public class User
    {
    }
}
