/*
 * Code-behind for the registration page, which signs a new user in and redirects them. Page_Load
 * sets the wizard's continue URL from ReturnUrl only when IsLocalUrl accepts it, and the
 * created-user handler later reads it back for the redirect.
 */
using System;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;

namespace WSV001.Account
{
    public partial class Register : System.Web.UI.Page
    {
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
            if (url[0] == '/')
            {
                // A second slash or backslash would make the browser treat the path as a different
                // host.
                return url.Length == 1 || (url[1] != '/' && url[1] != '\\');
            }
            return url.Length > 1 && url[0] == '~' && url[1] == '/';
        }

        protected void RegisterUser_CreatedUser(object sender, EventArgs e)
        {
            // Sets a non-persistent session cookie, so the new user is signed in before the
            // redirect.
            FormsAuthentication.SetAuthCookie(RegisterUser.UserName, false /* createPersistentCookie */);

            string continueUrl = RegisterUser.ContinueDestinationPageUrl;
            if (String.IsNullOrEmpty(continueUrl))
            {
                // If no local ReturnUrl was accepted, the user goes to the site root.
                continueUrl = "~/";
            }
            Response.Redirect(continueUrl);
        }
    }
}
