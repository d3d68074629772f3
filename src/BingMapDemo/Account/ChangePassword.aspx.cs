/*
 * Backs a page holding a ChangePassword control; its load handler runs no logic.
 */
using System;

namespace BingMapDemo.Account
{
    public class ChangePassword : System.Web.UI.Page
    {
        protected System.Web.UI.WebControls.ChangePassword ChangeUserPassword;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
