/*
 * Backs the site's master page. It declares fields for its two content placeholders, script
 * manager, login view and header links. Its load handler does nothing.
 */
using System;
using System.Web.UI;
using System.Web.UI.HtmlControls;
using System.Web.UI.WebControls;

namespace BingMapDemo
{
    public class SiteMaster : MasterPage
    {
        protected ContentPlaceHolder HeadContent;
        protected ScriptManager MasterPageScriptManager;
        protected LoginView HeadLoginView;
        protected HtmlAnchor HeadHomeLink;
        protected HtmlAnchor HeadAboutLink;
        protected ContentPlaceHolder MainContent;

        protected void Page_Load(object sender, EventArgs e)
        {
        }
    }

}
