// Stand-in for the Telerik Testing Framework: the find expressions, one engine for the HTML page and the XAML trees.
using System;
using System.Linq;
using System.Xml.Linq;

namespace ArtOfTest.WebAii.Core
{
    internal static class FindEngine
    {
        // Each group of clauses, up to a "|", searches inside the element that the group before it found.
        public static XElement Search(XElement root, string[] clauses)
        {
            XElement found = root;
            int start = 0;
            for (int i = 0; i <= clauses.Length && found != null; i++)
            {
                if (i == clauses.Length || clauses[i] == "|")
                {
                    found = SearchGroup(found, clauses.Skip(start).Take(i - start).ToArray());
                    start = i + 1;
                }
            }
            return found;
        }

        public static XElement Require(XElement root, string[] clauses)
        {
            XElement found = Search(root, clauses);
            if (found == null)
            {
                throw new InvalidOperationException("No element matches the find expression: " + string.Join(", ", clauses));
            }
            return found;
        }

        public static bool Same(string a, string b)
        {
            return string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
        }

        public static string Attribute(XElement element, string name)
        {
            XAttribute attribute = element.Attributes().FirstOrDefault(a => Same(a.Name.LocalName, name));
            return attribute == null ? null : attribute.Value;
        }

        private static XElement SearchGroup(XElement scope, string[] group)
        {
            string path = group.FirstOrDefault(c => c.StartsWith("XamlPath=", StringComparison.OrdinalIgnoreCase));
            if (path == null)
            {
                return scope.Descendants().FirstOrDefault(e => group.All(c => Matches(e, c)));
            }
            // XamlPath=/tag[i]/tag[attr=value]/... walks child by child.
            foreach (string step in path.Substring("XamlPath=".Length).Split(new[] { '/' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int open = step.IndexOf('[');
                string tag = step.Substring(0, open);
                string condition = step.Substring(open + 1, step.Length - open - 2);
                var children = scope.Elements().Where(e => Same(e.Name.LocalName, tag));
                int index;
                scope = int.TryParse(condition, out index) ? children.ElementAtOrDefault(index) : children.FirstOrDefault(e => Matches(e, condition));
                if (scope == null)
                {
                    return null;
                }
            }
            return scope;
        }

        private static bool Matches(XElement element, string clause)
        {
            int equals = clause.IndexOf('=');
            string name = clause.Substring(0, equals);
            string value = clause.Substring(equals + 1);
            if (Same(name, "tagname") || Same(name, "XamlTag"))
            {
                return Same(element.Name.LocalName, value);
            }
            // Values are compared whole and case-insensitively, so a value starting with ~ or ^ is
            // compared as literal text here rather than as the contains or starts-with match of
            // the Testing Framework's expressions.
            return Same(Attribute(element, name), value);
        }
    }
}
