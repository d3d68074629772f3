using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using System.Threading;

namespace BingMapDemo.Tests
{
    /// <summary>
    /// Starts the site as the README does, fastcgi-mono-server4 behind nginx on loopback, and stops it afterwards.
    /// </summary>
    public class Site : IDisposable
    {
        public const string Url = "http://127.0.0.1:8080";

        /// <summary>
        /// The repository root, which holds nginx.conf.
        /// </summary>
        public static readonly string Root = FindRoot(AppDomain.CurrentDomain.BaseDirectory);

        private readonly Process _fastCgi;
        private readonly Process _nginx;

        public Site()
        {
            _fastCgi = Start("fastcgi-mono-server4", "/applications=/:src/BingMapDemo /socket=tcp:127.0.0.1:9000");
            _nginx = Start("nginx", "-p . -c nginx.conf");
            // The first request waits for ASP.NET to compile the pages.
            for (int i = 0; i < 60; i++)
            {
                try
                {
                    new Browser().Open("/About.aspx");
                    return;
                }
                catch (Exception)
                {
                    Thread.Sleep(1000);
                }
            }
        }

        public static Process Start(string fileName, string arguments)
        {
            var start = new ProcessStartInfo(fileName, arguments)
            {
                WorkingDirectory = Root,
                UseShellExecute = false,
                RedirectStandardOutput = true
            };
            return Process.Start(start);
        }

        private static string FindRoot(string directory)
        {
            return File.Exists(Path.Combine(directory, "nginx.conf")) ? directory : FindRoot(Path.GetDirectoryName(directory.TrimEnd('/')));
        }

        public void Dispose()
        {
            _nginx.Kill();
            _fastCgi.Kill();
        }
    }

    /// <summary>
    /// A visitor with its own cookies, who opens pages and submits their forms.
    /// </summary>
    public class Browser
    {
        private readonly HttpClient _client = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() });

        /// <summary>
        /// Gets the address of the page last shown, after any redirect.
        /// </summary>
        public Uri Address { get; private set; }

        /// <summary>
        /// Gets the markup of the page last shown.
        /// </summary>
        public string Page { get; private set; }

        public string Open(string path)
        {
            return Show(_client.GetAsync(Site.Url + path).Result);
        }

        /// <summary>
        /// Posts the page's form back with its hidden fields, view state included, and the given name and value pairs.
        /// </summary>
        public string Submit(params string[] fields)
        {
            var form = new Dictionary<string, string>();
            foreach (Match hidden in Regex.Matches(Page, "<input type=\"hidden\" name=\"([^\"]*)\" id=\"[^\"]*\" value=\"([^\"]*)\""))
            {
                form[hidden.Groups[1].Value] = WebUtility.HtmlDecode(hidden.Groups[2].Value);
            }
            for (int i = 0; i < fields.Length; i += 2)
            {
                form[fields[i]] = fields[i + 1];
            }
            return Show(_client.PostAsync(Address, new FormUrlEncodedContent(form)).Result);
        }

        private string Show(HttpResponseMessage response)
        {
            response.EnsureSuccessStatusCode();
            Address = response.RequestMessage.RequestUri;
            Page = response.Content.ReadAsStringAsync().Result;
            return Page;
        }
    }
}
