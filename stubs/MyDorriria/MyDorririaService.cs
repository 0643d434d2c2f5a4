// Stands in for the My Dorriria sign-in service (a web service that is not here). It answers from a
// local settings file, read at each request: whether the internet can be reached, and the accounts
// (user name, password, account details, and whether this seat's licence is linked to the account).
// No account is built in. Linking only records in the file the link that the program asks for; it
// grants nothing.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Security;
using System.Text.Json;
using System.Text.Json.Nodes;
using System.Threading.Tasks;
using ManagedUI.Shared.MyDorriria;

namespace MyDorriria
{
    public class MyDorririaService : IMyDorririaService
    {
        /// <summary>
        /// The environment variable that names the settings file.
        /// </summary>
        public const string SettingsVariable = "MYDORRIRIA_SETTINGS";

        readonly string m_Path;
        readonly object m_Lock = new object();
        string m_UserName;
        JsonObject m_Account;

        public MyDorririaService()
            : this(Environment.GetEnvironmentVariable(SettingsVariable)
                   ?? Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "MyDorriria", "MyDorriria.json"))
        {
        }

        public MyDorririaService(string settingsPath)
        {
            m_Path = settingsPath;
        }

        public string EmailAddress => (string)m_Account?["EmailAddress"];

        public string AffiliatedWith => m_Account == null ? null : (bool?)m_Account["Linked"] == true ? "Customer" : (string)m_Account["AffiliatedWith"] ?? "None";

        public string ResellerName => (string)m_Account?["ResellerName"];

        public bool CheckInternetConnection() => IsOnline(Read());

        public async Task<ILogInResult> LogIn(string userName, SecureString password)
        {
            string typed = new NetworkCredential(string.Empty, password).Password;
            return await Request(settings =>
            {
                m_UserName = null;
                m_Account = null;
                JsonObject account = Find(settings, userName);
                if (account == null || (string)account["Password"] != typed)
                {
                    return new Result("InvalidUsernameOrPassword");
                }
                m_UserName = (string)account["UserName"];
                return new Result(null);
            }).ConfigureAwait(false);
        }

        /// <summary>
        /// Signs out here at once; the service is told when it can be reached.
        /// </summary>
        public async Task<IResult> LogOut()
        {
            lock (m_Lock)
            {
                m_UserName = null;
                m_Account = null;
            }
            return await Request(settings => new Result(null)).ConfigureAwait(false);
        }

        public async Task<IResult> GetUserInfo() => await Request(settings => Fetch(Find(settings, m_UserName))).ConfigureAwait(false);

        public async Task<ILinkResult> LinkToLicense() => await Request(settings =>
            (bool?)Find(settings, m_UserName)?["Linked"] == true ? new Result("AlreadyLinked") : RecordLink(settings, true)).ConfigureAwait(false);

        public async Task<IUnlinkResult> UnlinkFromLicense() => await Request(settings => RecordLink(settings, false)).ConfigureAwait(false);

        /// <summary>
        /// Runs a request off the caller's thread, one at a time, over the settings as they are now;
        /// like a web service's answer, it completes off the caller's thread too.
        /// </summary>
        Task<Result> Request(Func<JsonObject, Result> request) => Task.Run(() =>
        {
            lock (m_Lock)
            {
                JsonObject settings = Read();
                return IsOnline(settings) ? request(settings) : new Result("NoInternet");
            }
        });

        Result RecordLink(JsonObject settings, bool linked)
        {
            JsonObject account = Find(settings, m_UserName);
            if (account != null)
            {
                account["Linked"] = linked;
                File.WriteAllText(m_Path, settings.ToJsonString(new JsonSerializerOptions { WriteIndented = true }));
            }
            return Fetch(account);
        }

        Result Fetch(JsonObject account)
        {
            if (account == null)
            {
                return new Result("UserNotLoggedIn");
            }
            m_Account = (JsonObject)account.DeepClone();
            return new Result(null);
        }

        JsonObject Read() => File.Exists(m_Path) ? JsonNode.Parse(File.ReadAllText(m_Path)) as JsonObject : null;

        static bool IsOnline(JsonObject settings) => (bool?)settings?["InternetConnection"] == true;

        static JsonObject Find(JsonObject settings, string userName) => userName == null ? null :
            (settings["Accounts"] as JsonArray)?.OfType<JsonObject>().FirstOrDefault(account => string.Equals((string)account["UserName"], userName, StringComparison.OrdinalIgnoreCase));

        sealed class Result : ILogInResult, ILinkResult, IUnlinkResult
        {
            public Result(string errorCode)
            {
                ErrorCode = errorCode;
            }

            public bool IsSuccess => ErrorCode == null;

            public string ErrorCode { get; }
        }
    }
}
