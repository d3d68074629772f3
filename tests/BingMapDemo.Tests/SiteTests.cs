/*
 * Drives the started site end to end through one shared Site fixture, while each test gets a fresh
 * class instance and so its own Browser and cookies. Account tests register a new user name each
 * time, so no test depends on accounts made by another. The helpers work on whatever page the
 * Browser last showed: RegisterUser opens a page and submits its form, while LogIn and LogOut post
 * from the current page, so the order of calls decides which form is sent.
 */
using System;
using System.IO;
using System.Text.RegularExpressions;
using Xunit;

namespace BingMapDemo.Tests
{
    /// <summary>
    /// Uses the started site as a visitor would: its layout, the map on the home page and the account pages.
    /// </summary>
    public class SiteTests : IClassFixture<Site>
    {
        /// <summary>
        /// Each prefix is the posted name of a nested WebForms control, and the field names are
        /// appended to it.
        /// </summary>
        private const string Register = "ctl00$MainContent$RegisterUser$";
        private const string Login = "ctl00$MainContent$LoginUser$";
        private const string Change = "ctl00$MainContent$ChangeUserPassword$ChangePasswordContainerID$";

        /// <summary>
        /// xUnit builds a new instance per test, so each test starts signed out with an empty
        /// cookie jar.
        /// </summary>
        private readonly Browser _browser = new Browser();

        [Fact]
        public void AboutComesThroughTheLayout()
        {
            string page = _browser.Open("/About.aspx");

            Assert.Contains("<h2>About</h2>", page);
            Assert.Contains("href=\"Default.aspx\">Home</a>", page);
            Assert.Contains("href=\"About.aspx\">About</a>", page);
            Assert.Contains("<a href=\"Account/Login.aspx\">Log In</a>", page);
        }

        [Fact]
        public void HomePageDrawsTheMapFromItsMarkup()
        {
            // A fresh profile directory keeps earlier runs from leaking in, and the resolver rule
            // sends requests for that map host to the local nginx instead of the public service.
            var chromium = Site.Start("chromium", "--headless --no-sandbox --disable-gpu --no-first-run --disable-background-networking"
                + " --disable-component-update --disable-sync --user-data-dir=" + Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName
                + " \"--host-resolver-rules=MAP ecn.dev.virtualearth.net 127.0.0.1:8080\" --dump-dom " + Site.Url + "/");
            string dom = chromium.StandardOutput.ReadToEnd();
            chromium.WaitForExit();

            // Chromium dumps the DOM after the page's scripts ran, so this text shows the map was
            // built from the markup's settings.
            Assert.Contains("<div id=\"myMap\" style=\"width: 600px; height: 400px;\">"
                + "<div>Centre 51.5007, -0.1246; zoom 15; style Aerial; mode Mode2D</div><div>Scale bar in Miles</div>"
                + "<div>Pushpin at 51.5007, -0.1246: Big Ben's clock tower - Westminster, London</div></div>", dom);
        }

        /// <summary>
        /// Paths on the site, including the tilde form, are kept, while protocol-relative,
        /// backslash and absolute external addresses, and a missing ReturnUrl, all end on the root.
        /// </summary>
        [Theory]
        [InlineData("/About.aspx", "/About.aspx")]
        [InlineData("~/About.aspx", "/About.aspx")]
        [InlineData("//example.com/", "/")]
        [InlineData("/\\example.com/", "/")]
        [InlineData("http://example.com/", "/")]
        [InlineData(null, "/")]
        public void RegisteringSignsInAndReturnsOnlyToLocalAddresses(string returnUrl, string expected)
        {
            string user = NewUser();

            string page = RegisterUser(user, "secret#1", "secret#1", returnUrl);

            Assert.Equal(expected, _browser.Address.AbsolutePath);
            Assert.Contains("Welcome <span>" + user + "</span>!", page);
        }

        [Fact]
        public void RegisteringRefusesAMismatchedConfirmation()
        {
            string page = RegisterUser(NewUser(), "secret#1", "secret#2", null);

            Assert.Equal("/Account/Register.aspx", _browser.Address.AbsolutePath);
            Assert.DoesNotContain("Welcome", page);
        }

        [Fact]
        public void ChangePasswordIsForSignedInUsersOnly()
        {
            string user = NewUser();
            RegisterUser(user, "secret#1", "secret#1", null);
            LogOut();

            string page = _browser.Open("/Account/ChangePassword.aspx");
            // The anonymous request is redirected to the login page, with the return path encoded
            // as lowercase %2f.
            Assert.Equal("/Account/Login.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx", _browser.Address.PathAndQuery);
            Assert.Contains("href=\"Register.aspx?ReturnUrl=%2fAccount%2fChangePassword.aspx\">Register</a>", page);

            // A wrong password leaves the browser on the login page, and the next LogIn submits
            // from that same page.
            LogIn(user, "wrong#1");
            Assert.Equal("/Account/Login.aspx", _browser.Address.AbsolutePath);
            page = LogIn(user, "secret#1");
            Assert.Equal("/Account/ChangePassword.aspx", _browser.Address.AbsolutePath);
            Assert.Contains("Welcome <span>" + user + "</span>!", page);
        }

        [Fact]
        public void ChangedPasswordReplacesTheOldOne()
        {
            string user = NewUser();
            RegisterUser(user, "secret#1", "secret#1", null);

            _browser.Open("/Account/ChangePassword.aspx");
            _browser.Submit(Change + "CurrentPassword", "secret#1", Change + "NewPassword", "secret#2",
                Change + "ConfirmNewPassword", "secret#2", Change + "ChangePasswordPushButton", "Change Password");
            _browser.Submit("ctl00$MainContent$ChangeUserPassword$SuccessContainerID$ContinuePushButton", "Continue");
            Assert.Equal("/Account/ChangePasswordSuccess.aspx", _browser.Address.AbsolutePath);

            string page = LogOut();
            Assert.Contains("Log In</a>", page);
            Assert.DoesNotContain("Welcome", page);
            // The old password no longer signs in, so the page has no welcome.
            Assert.DoesNotContain("Welcome", LogIn(user, "secret#1"));
            Assert.Contains("Welcome <span>" + user + "</span>!", LogIn(user, "secret#2"));
        }

        private static string NewUser()
        {
            // Twelve hex digits of a GUID, for example "user3f2a9c0b1d4e", give a name unique
            // enough for repeated runs.
            return "user" + Guid.NewGuid().ToString("N").Substring(0, 12);
        }

        private string RegisterUser(string user, string password, string confirmation, string returnUrl)
        {
            // Escaping makes "//example.com/" travel as one query value; null leaves the query
            // out.
            _browser.Open("/Account/Register.aspx" + (returnUrl == null ? "" : "?ReturnUrl=" + Uri.EscapeDataString(returnUrl)));
            return _browser.Submit(Register + "ctl02$UserName", user, Register + "ctl02$Password", password,
                Register + "ctl02$ConfirmPassword", confirmation, Register + "ctl02$Email", user + "@example.com",
                Register + "CustomNavigationTemplateContainerID0$StepNextButtonButton", "Create User");
        }

        private string LogIn(string user, string password)
        {
            // Staying on a login page reached by redirect keeps its ReturnUrl in Address, so the
            // post that follows returns to that page.
            if (!_browser.Address.AbsolutePath.EndsWith("/Login.aspx"))
            {
                _browser.Open("/Account/Login.aspx");
            }
            return _browser.Submit(Login + "UserName", user, Login + "Password", password, Login + "LoginButton", "Log In");
        }

        private string LogOut()
        {
            // Takes the first __doPostBack target in the current markup, where quotes appear as
            // &#39;, and posts it as the event target.
            return _browser.Submit("__EVENTTARGET", Regex.Match(_browser.Page, "__doPostBack\\(&#39;([^&]*)&#39;").Groups[1].Value);
        }
    }
}
