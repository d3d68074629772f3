/*
 * Backs a page whose load handler is empty and adds no server-side behaviour.
 */
using System;

namespace BingMapDemo.Account
{
    public class ChangePasswordSuccess : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
