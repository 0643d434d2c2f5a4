using System.Security;
using System.Threading.Tasks;

namespace ManagedUI.Shared.MyDorriria
{
    /// <summary>
    /// The My Dorriria sign-in service: signs the user in and out, fetches the signed-in user's
    /// account and links this seat's licence to it. Each request answers through its task.
    /// </summary>
    public interface IMyDorririaService
    {
        bool CheckInternetConnection();

        Task<ILogInResult> LogIn(string userName, SecureString password);

        Task<IResult> LogOut();

        /// <summary>
        /// Fetches the signed-in user's account into EmailAddress, AffiliatedWith and ResellerName.
        /// </summary>
        Task<IResult> GetUserInfo();

        Task<ILinkResult> LinkToLicense();

        Task<IUnlinkResult> UnlinkFromLicense();

        /// <summary>
        /// The account fetched by GetUserInfo; null while no user is signed in.
        /// </summary>
        string EmailAddress { get; }

        /// <summary>
        /// The name of the user's affiliation (Customer, Reseller, Partner, Other), Customer when
        /// this seat's licence is linked to the account.
        /// </summary>
        string AffiliatedWith { get; }

        string ResellerName { get; }
    }

    /// <summary>
    /// The answer to a request: success, or the name of the failure (InvalidUsernameOrPassword,
    /// NoInternet, AlreadyLinked, UserNotLoggedIn, ...).
    /// </summary>
    public interface IResult
    {
        bool IsSuccess { get; }

        string ErrorCode { get; }
    }

    public interface ILogInResult : IResult
    {
    }

    public interface ILinkResult : IResult
    {
    }

    public interface IUnlinkResult : IResult
    {
    }
}
