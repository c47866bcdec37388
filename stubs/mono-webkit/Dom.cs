// Stand-in DOM of the mono-webkit engine: a loaded page as a document with its html and body
// elements. One proxy class answers for IDocument and IElement (and INode beneath them); the
// members no caller of this program reaches throw NotSupportedException.
using System;
using System.Collections.Generic;
using System.Net;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Text.RegularExpressions;
using Mono.WebBrowser.DOM;

namespace Mono.WebKit
{
    class Page
    {
        public readonly string Url;
        public readonly string Html;
        public readonly string Title;
        public readonly string BodyHtml;
        public readonly object Document;

        public Page(string url, string html)
        {
            Url = url;
            Html = html;
            Match title = Regex.Match(html, "<title[^>]*>(.*?)</title>", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            Title = title.Success ? WebUtility.HtmlDecode(title.Groups[1].Value.Trim()) : "";
            Match body = Regex.Match(html, "<body[^>]*>(.*?)(</body>|$)", RegexOptions.Singleline | RegexOptions.IgnoreCase);
            BodyHtml = body.Success ? body.Groups[1].Value : html;
            Node document = new Node(this, "#document", null);
            Node root = new Node(this, "HTML", null);
            document.Child = root;
            root.Child = new Node(this, "BODY", root);
            Document = document.GetTransparentProxy();
        }
    }

    class Node : RealProxy, IRemotingTypeInfo
    {
        private readonly Page page;
        private readonly string tag;
        private readonly Node parent;
        // The document's element, the html element's body
        public Node Child;
        // Subscriptions are kept; nothing is drawn, so none is raised
        private readonly List<object> handlers = new List<object>();

        public Node(Page page, string tag, Node parent) : base(typeof(IElement))
        {
            this.page = page;
            this.tag = tag;
            this.parent = parent;
        }

        public string TypeName { get { return typeof(IElement).FullName; } set { } }

        public bool CanCastTo(Type type, object o)
        {
            return type == typeof(IDocument) || type == typeof(IElement) || type == typeof(INode);
        }

        public override IMessage Invoke(IMessage message)
        {
            IMethodCallMessage call = (IMethodCallMessage)message;
            try
            {
                return new ReturnMessage(Answer(call.MethodName, call.Args), null, 0, call.LogicalCallContext, call);
            }
            catch (Exception e)
            {
                return new ReturnMessage(e, call);
            }
        }

        private object Proxy(Node node)
        {
            return node == null ? null : node.GetTransparentProxy();
        }

        private object Answer(string name, object[] args)
        {
            if (name.StartsWith("add_") || name == "AttachEventHandler")
            {
                handlers.Add(args[args.Length - 1]);
                return null;
            }
            if (name.StartsWith("remove_") || name == "DetachEventHandler")
            {
                handlers.Remove(args[args.Length - 1]);
                return null;
            }
            switch (name)
            {
                case "get_Url": return page.Url;
                case "get_Title": return page.Title;
                case "get_DocumentElement": return Proxy(Child);
                case "get_Body": return Proxy(Child.Child);
                // No layout to consult: every point is on the body
                case "GetElement": return Proxy(Child.Child);
                case "get_TagName": return tag;
                case "get_LocalName": return tag.ToLower();
                case "get_Parent": return Proxy(parent);
                // Attributes are not kept here: every name gives an empty string and HasAttribute
                // false, where a real DOM answers from the element's markup.
                case "GetAttribute": return "";
                case "HasAttribute": return false;
                // For the html element and the document, this gives the whole page text including
                // the html tags, where a real InnerHTML leaves out the element's own tags.
                case "get_InnerHTML": return tag == "BODY" ? page.BodyHtml : page.Html;
                case "get_OuterHTML": return page.Html;
                case "GetHashCode": return RuntimeHelpers.GetHashCode(this);
                case "Equals": return args[0] != null && RemotingServices.IsTransparentProxy(args[0]) &&
                                      RemotingServices.GetRealProxy(args[0]) == this;
                case "ToString": return tag;
            }
            throw new NotSupportedException("mono-webkit stand-in: " + name);
        }
    }
}
