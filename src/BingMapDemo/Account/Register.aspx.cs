/*
 * Backs a registration page. On load it takes the query's ReturnUrl as the wizard's continue
 * target, but only if it is a local path. After a user is created, it signs them in with a
 * non-persistent cookie. It then redirects to that target, or to the site root when none was set.
 */
using System;
using System.Web;
using System.Web.UI;
using System.Web.Security;
using System.Web.UI.WebControls;

namespace BingMapDemo.Account
{
    public class Register : System.Web.UI.Page
    {
        protected CreateUserWizard RegisterUser;
        protected CreateUserWizardStep RegisterUserWizardStep;

        protected void Page_Load(object sender, EventArgs e)
        {
            string returnUrl = Request.QueryString["ReturnUrl"];
            if (IsLocalUrl(returnUrl))
            {
                RegisterUser.ContinueDestinationPageUrl = returnUrl;
            }
        }

        private static bool IsLocalUrl(string url)
        {
            if (String.IsNullOrEmpty(url))
            {
                return false;
            }
            if (url.StartsWith("~/", StringComparison.Ordinal))
            {
                url = url.Substring(1);
            }
            if (url[0] != '/')
            {
                return false;
            }
            return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, createPersistentCookie: false);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl))
            {
                // "~/" is resolved to the application root by Response.Redirect.
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
