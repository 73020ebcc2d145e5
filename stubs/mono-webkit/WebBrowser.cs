// Stand-in for the web engine that Mono's WebBrowser control loads from the assembly named
// mono-webkit (MONO_BROWSER_ENGINE=webkit). It draws nothing: it reads the page file, keeps the
// markup's elements with their attributes and inner markup, answers the DOM calls the windows make
// from them, and raises Click when a click is fired on an element. Every other member does nothing.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using Mono.WebBrowser;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    public class WebBrowser : IWebBrowser, INavigation
    {
        private readonly Node document = new Node(null);
        private string page;

        public bool Load(IntPtr handle, int width, int height) { return true; }
        public IDocument Document { get { return document; } }
        public INavigation Navigation { get { return this; } }

        /// <summary>
        /// Opens a page file: a relative path is read from the program's folder, '\' as '/'.
        /// </summary>
        public void Go(string url)
        {
            string path = url.Replace('\\', '/');
            Uri uri;
            if (!Uri.TryCreate(path, UriKind.Absolute, out uri))
            {
                uri = new Uri(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, path));
            }
            page = uri.IsFile ? uri.LocalPath : null;
            document.Url = uri.AbsoluteUri;
            Reload();
        }

        /// <summary>
        /// Reads the page file again, as a browser reloads a file, and tells the control it is loaded.
        /// </summary>
        public void Reload()
        {
            document.Write(page != null && File.Exists(page) ? File.ReadAllText(page) : "");
            if (LoadFinished != null)
            {
                LoadFinished(this, new LoadFinishedEventArgs(document.Url));
            }
        }

        public void Go(string url, LoadFlags flags) { Go(url); }
        public void Reload(ReloadOption option) { Reload(); }
        public bool Initialized { get { return true; } }
        public IWindow Window { get { return null; } }
        public bool Offline { get; set; }
        public void Shutdown() { }
        public void FocusIn(FocusOption focus) { }
        public void FocusOut() { }
        public void Activate() { }
        public void Deactivate() { }
        public void Resize(int width, int height) { }
        public void Render(byte[] data) { }
        public void Render(string html) { }
        public void Render(string html, string uri, string contentType) { }
        /// <summary>
        /// No script runs in this stub; a real engine executes the script in the page.
        /// </summary>
        public void ExecuteScript(string script) { }
        public bool CanGoBack { get { return false; } }
        public bool CanGoForward { get { return false; } }
        public int HistoryCount { get { return 0; } }
        public bool Back() { return false; }
        public bool Forward() { return false; }
        public void Home() { }
        public void Stop() { }
        public void Go(int index) { }
        public void Go(int index, bool relative) { }
        public event NodeEventHandler KeyDown, KeyPress, KeyUp, MouseClick, MouseDoubleClick, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseUp;
        public event EventHandler Focus;
        public event CreateNewWindowEventHandler CreateNewWindow;
        public event AlertEventHandler Alert;
        public event LoadStartedEventHandler LoadStarted;
        public event LoadCommitedEventHandler LoadCommited;
        public event ProgressChangedEventHandler ProgressChanged;
        public event LoadFinishedEventHandler LoadFinished;
        public event StatusChangedEventHandler StatusChanged;
        public event SecurityChangedEventHandler SecurityChanged;
        public event ContextMenuEventHandler ContextMenuShown;
        public event NavigationRequestedEventHandler NavigationRequested;
    }

    /// <summary>
    /// The document (no tag), an element, or a piece of text (text set).
    /// </summary>
    internal class Node : IDocument, IElement
    {
        /// <summary>
        /// Tags are found by this pattern alone. Unlike a browser's HTML parser, script and style
        /// content is not read as raw text and no end tag is implied, so an unclosed td or p holds
        /// everything after it until an end tag of its name or of an enclosing element.
        /// </summary>
        private static readonly Regex Markup = new Regex(@"<!--.*?-->|<(/?)([A-Za-z][\w:-]*)((?:[^>""']|""[^""]*""|'[^']*')*)>", RegexOptions.Singleline);
        private static readonly Regex Attribute = new Regex(@"([^\s=/]+)(?:\s*=\s*(?:""([^""]*)""|'([^']*)'|([^\s>]+)))?");
        private static readonly string[] VoidTags = { "area", "base", "br", "col", "embed", "hr", "img", "input", "link", "meta", "param", "source" };
        private readonly string tag;
        private readonly List<KeyValuePair<string, string>> attributes = new List<KeyValuePair<string, string>>();
        private List<Node> children = new List<Node>();
        private Node parent;
        private string text;

        public Node(string tag) { this.tag = tag; }

        /// <summary>
        /// Replaces the document's markup.
        /// </summary>
        public void Write(string html)
        {
            children = Parse(html);
            foreach (Node child in children)
            {
                child.parent = this;
            }
        }

        private static List<Node> Parse(string html)
        {
            Node root = new Node(null);
            Node current = root;
            int position = 0;
            foreach (Match match in Markup.Matches(html))
            {
                current.AddText(html.Substring(position, match.Index - position));
                position = match.Index + match.Length;
                string name = match.Groups[2].Value.ToLowerInvariant();
                if (name == "")
                {
                    continue;
                }
                if (match.Groups[1].Value == "/")
                {
                    // An end tag closes the nearest open element of its name; a stray one is dropped.
                    for (Node open = current; open != root; open = open.parent)
                    {
                        if (open.tag == name)
                        {
                            current = open.parent;
                            break;
                        }
                    }
                    continue;
                }
                Node element = new Node(name) { parent = current };
                foreach (Match attribute in Attribute.Matches(match.Groups[3].Value.TrimEnd('/')))
                {
                    element.attributes.Add(new KeyValuePair<string, string>(attribute.Groups[1].Value,
                        attribute.Groups[2].Success ? attribute.Groups[2].Value : attribute.Groups[3].Success ? attribute.Groups[3].Value : attribute.Groups[4].Value));
                }
                current.children.Add(element);
                if (!VoidTags.Contains(name) && !match.Groups[3].Value.EndsWith("/"))
                {
                    current = element;
                }
            }
            current.AddText(html.Substring(position));
            return root.children;
        }

        private void AddText(string text)
        {
            if (text.Length > 0)
            {
                children.Add(new Node(null) { text = text, parent = this });
            }
        }

        private IEnumerable<Node> Descendants()
        {
            return children.Where(child => child.text == null).SelectMany(child => new[] { child }.Concat(child.Descendants()));
        }

        public string GetAttribute(string name)
        {
            return attributes.Where(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase)).Select(a => a.Value).FirstOrDefault() ?? "";
        }

        /// <summary>
        /// Always false here, even for an attribute that GetAttribute finds; a DOM gives true when
        /// the attribute is present.
        /// </summary>
        public bool HasAttribute(string name) { return false; }

        public void SetAttribute(string name, string value)
        {
            int index = attributes.FindIndex(a => string.Equals(a.Key, name, StringComparison.OrdinalIgnoreCase));
            KeyValuePair<string, string> attribute = new KeyValuePair<string, string>(name, value);
            if (index < 0)
            {
                attributes.Add(attribute);
            }
            else
            {
                attributes[index] = attribute;
            }
        }

        public IElement GetElementById(string id)
        {
            return id == "" ? null : Descendants().FirstOrDefault(element => element.GetAttribute("id") == id);
        }

        public IElementCollection GetElementsByTagName(string name)
        {
            return new Elements(Descendants().Where(element => string.Equals(element.tag, name, StringComparison.OrdinalIgnoreCase)));
        }

        public string InnerHTML
        {
            get { return string.Concat(children.Select(child => child.OuterHTML)); }
            // Writes to InnerHTML are dropped here, as are writes to OuterHTML below; a browser
            // parses the new markup into the document.
            set { }
        }

        public string OuterHTML
        {
            get
            {
                if (text != null || tag == null)
                {
                    return text ?? InnerHTML;
                }
                StringBuilder markup = new StringBuilder("<" + tag);
                foreach (KeyValuePair<string, string> attribute in attributes)
                {
                    char quote = attribute.Value.Contains("\"") ? '\'' : '"';
                    markup.Append(" " + attribute.Key + "=" + quote + attribute.Value + quote);
                }
                markup.Append(">");
                return VoidTags.Contains(tag) ? markup.ToString() : markup + InnerHTML + "</" + tag + ">";
            }
            set { }
        }

        /// <summary>
        /// InnerText is a plain stored value here, not taken from the element's text children; a
        /// browser derives it from the element's content.
        /// </summary>
        public string InnerText { get; set; }

        public string Style
        {
            get { return GetAttribute("style"); }
            set { SetAttribute("style", value); }
        }

        /// <summary>
        /// TagName is null here for every element; an HTML DOM gives the element's name in upper
        /// case.
        /// </summary>
        public string TagName { get { return null; } }
        public string Url { get; set; }

        /// <summary>
        /// A fired "onclick" raises Click, as a click on the element does.
        /// </summary>
        public void FireEvent(string eventName)
        {
            // Only a fired onclick does anything here; a browser also dispatches the other events,
            // such as onmouseover, to the element's handlers.
            if (eventName == "onclick" && Click != null)
            {
                Click(this, new NodeEventArgs(this));
            }
        }

        public event NodeEventHandler Click, DoubleClick, KeyDown, KeyPress, KeyUp, MouseDown, MouseEnter, MouseLeave, MouseMove, MouseOver, MouseUp, OnFocus, OnBlur;
        public event EventHandler LoadStopped;
        public IElementCollection All { get { return null; } }
        public IElementCollection Children { get { return null; } }
        /// <summary>
        /// Parent, Children and the other tree accessors give null here even though the parsed tree
        /// is kept; a DOM returns the element's actual relatives.
        /// </summary>
        public INode Parent { get { return null; } }
        public IElement Body { get { return null; } }
        public IElement DocumentElement { get { return null; } }
        public string LocalName { get { return null; } }
        public NodeType Type { get { return NodeType.Element; } }
        public string Value { get; set; }
        public IDocument Owner { get { return null; } }
        public INode InsertBefore(INode newChild, INode refChild) { return null; }
        public INode ReplaceChild(INode newChild, INode oldChild) { return null; }
        public INode RemoveChild(INode child) { return null; }
        public INode AppendChild(INode child) { return null; }
        public IElement AppendChild(IElement child) { return null; }
        public void AttachEventHandler(string eventName, EventHandler handler) { }
        public void DetachEventHandler(string eventName, EventHandler handler) { }
        public void AttachEventHandler(string eventName, Delegate handler) { }
        public void DetachEventHandler(string eventName, Delegate handler) { }
        public IAttributeCollection Attributes { get { return null; } }
        public INodeList ChildNodes { get { return null; } }
        public INode FirstChild { get { return null; } }
        public INode LastChild { get { return null; } }
        public INode Next { get { return null; } }
        public INode Previous { get { return null; } }
        public IntPtr AccessibleObject { get { return IntPtr.Zero; } }
        public int ClientWidth { get { return 0; } }
        public int ClientHeight { get { return 0; } }
        public int ScrollHeight { get { return 0; } }
        public int ScrollWidth { get { return 0; } }
        public int ScrollLeft { get; set; }
        public int ScrollTop { get; set; }
        public int OffsetHeight { get { return 0; } }
        public int OffsetWidth { get { return 0; } }
        public int OffsetLeft { get { return 0; } }
        public int OffsetTop { get { return 0; } }
        public IElement OffsetParent { get { return null; } }
        public string OuterText { get; set; }
        public int TabIndex { get; set; }
        public bool Disabled { get; set; }
        public Stream ContentStream { get { return null; } }
        public void Blur() { }
        public void Focus() { }
        public void ScrollIntoView(bool alignWithTop) { }
        public IElement Active { get { return null; } }
        public string ActiveLinkColor { get; set; }
        public IElementCollection Anchors { get { return null; } }
        public IElementCollection Applets { get { return null; } }
        public string Background { get; set; }
        public string BackColor { get; set; }
        public string Charset { get; set; }
        public string Cookie { get; set; }
        public IDocumentType DocType { get { return null; } }
        public string Domain { get { return null; } }
        public string ForeColor { get; set; }
        public IElementCollection Forms { get { return null; } }
        public IElementCollection Images { get { return null; } }
        public IDOMImplementation Implementation { get { return null; } }
        public string LinkColor { get; set; }
        public IElementCollection Links { get { return null; } }
        public IStylesheetList Stylesheets { get { return null; } }
        public string Title { get; set; }
        public string VisitedLinkColor { get; set; }
        public IWindow Window { get { return null; } }
        public IAttribute CreateAttribute(string name) { return null; }
        public IElement CreateElement(string tagName) { return null; }
        public IElement GetElement(int x, int y) { return null; }
        public string InvokeScript(string script) { return null; }
    }

    internal class Elements : ArrayList, IElementCollection
    {
        public Elements(IEnumerable<Node> elements) : base(elements.ToList()) { }
        IElement IElementCollection.this[int index] { get { return (IElement)base[index]; } set { base[index] = value; } }
        INode INodeList.this[int index] { get { return (INode)base[index]; } set { base[index] = value; } }
    }
}
