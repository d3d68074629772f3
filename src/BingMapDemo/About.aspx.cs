/*
 * Backs a page whose Page_Load handler is empty and does no work.
 */
using System;

namespace BingMapDemo
{

    public class About : System.Web.UI.Page
    {
        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }
}
