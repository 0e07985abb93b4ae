// Stand-in for the ChangePassword control of .NET's System.Web on Mono, whose control shows its
// success view after a change and never goes on to SuccessPageUrl as .NET's does. Web.config maps
// it over asp:ChangePassword (pages/tagMapping).
using System;

namespace WSV001
{
    public class ChangePasswordControl : System.Web.UI.WebControls.ChangePassword
    {
        protected override void OnChangedPassword(EventArgs e)
        {
            base.OnChangedPassword(e);
            if (SuccessPageUrl.Length > 0) Page.Response.Redirect(ResolveClientUrl(SuccessPageUrl), false);
        }
    }
}
