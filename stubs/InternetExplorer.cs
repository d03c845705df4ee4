// Stand-in for Internet Explorer (SHDocVw, mshtml), which runs on Windows alone.
using System;
using System.Collections;
using System.Collections.Specialized;
using System.Net;
using System.Text.RegularExpressions;

namespace SHDocVw
{
    public enum tagREADYSTATE { READYSTATE_COMPLETE = 4 }
    public class InternetExplorerClass : InternetExplorer { }

    public class InternetExplorer
    {
        public bool Visible;
        public tagREADYSTATE ReadyState;
        public object Document;

        /// <summary>
        /// Loads the page at once and ignores any failure, unlike Internet Explorer, which
        /// navigates asynchronously.
        /// </summary>
        public void Navigate(string URL, ref object flags, ref object target, ref object postData, ref object headers)
        {
            try { Document = new mshtml.HTMLDocumentClass(new Uri(URL)); ReadyState = tagREADYSTATE.READYSTATE_COMPLETE; }
            catch { }
        }
    }
}

namespace mshtml
{
    public class IHTMLElementCollection : ArrayList { }
    public class IHTMLInputElement { public string type, name, value; public Uri action; public IHTMLElementCollection document; }

    public class HTMLInputElement : IHTMLInputElement
    {
        public void click()
        {
            NameValueCollection data = new NameValueCollection();
            foreach (HTMLInputElement input in document)
                if (input.name != "" && input.action == action) data.Add(input.name, input.value);
            new WebClient().UploadValues(action, data);
        }
    }

    public class HTMLDocumentClass : IHTMLElementCollection
    {
        public HTMLDocumentClass(Uri url)
        {
            Uri action = url;
            foreach (Match tag in Regex.Matches(new WebClient().DownloadString(url), "(?i)<(?:(form)|input)\\b[^>]*>"))
                if (tag.Groups[1].Success) action = new Uri(url, Attribute(tag, "action"));
                else Add(new HTMLInputElement { type = Regex.Replace(Attribute(tag, "type").ToLower(), "^$", "text"), name = Attribute(tag, "name"), value = Attribute(tag, "value"), action = action, document = this });
        }

        private static string Attribute(Match tag, string name)
        {
            return Regex.Match(tag.Value, "(?i)\\s" + name + "\\s*=\\s*(\"[^\"]*\"|'[^']*'|[^\\s>]*)").Groups[1].Value.Trim('"', '\'');
        }

        /// <summary>
        /// Gives every input whatever the tag name, unlike mshtml, which returns only elements with
        /// that tag.
        /// </summary>
        public IHTMLElementCollection getElementsByTagName(string tagName) { return this; }
    }
}
