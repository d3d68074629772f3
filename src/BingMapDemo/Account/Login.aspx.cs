/*
 * Backs a login page and, on each load, points its register link at Register.aspx, carrying the
 * incoming ReturnUrl along.
 */
using System;
using System.Web;
using System.Web.UI;

namespace BingMapDemo.Account
{
    public class Login : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.HyperLink RegisterHyperLink;
        protected System.Web.UI.WebControls.Login LoginUser;

        protected void Page_Load(object sender, EventArgs e)
        {
            // Encoding keeps the forwarded value inside one query parameter.
            RegisterHyperLink.NavigateUrl = "Register.aspx?ReturnUrl=" + HttpUtility.UrlEncode(Request.QueryString["ReturnUrl"]);
        }
    }
}
