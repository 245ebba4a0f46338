/*
 * Parses HTML with HtmlAgilityPack and walks node trees recursively, depth first in document
 * order. FindNode returns the first node whose id matches, or null. The SearchAllNodes overloads
 * collect every node that passes a predicate, or whose attribute equals a value, into a new list
 * or a list the caller supplies. The overloads that take a node search only its descendants, not
 * the node itself.
 */
using System;
using System.Collections.Generic;
using HtmlAgilityPack;

namespace TorsaNia.UI.Code.Html
{
    public class HtmlHelper
    {
        public HtmlAgilityPack.HtmlDocument Parse(string html)
        {
            HtmlAgilityPack.HtmlDocument doc = new HtmlDocument();
            doc.LoadHtml(html);
            return doc;
        }

        public  HtmlAgilityPack.HtmlNode FindNode(HtmlNodeCollection col, string id)
        {
            foreach (HtmlAgilityPack.HtmlNode node in col)
            {
                // Each node is tested before its children, so an ancestor wins over a descendant
                // with the same id.
                if (node.Id == id)
                {
                    // go with the first match
                    return node;
                }
                if (node.HasChildNodes)
                {
                    HtmlAgilityPack.HtmlNode next = FindNode(node.ChildNodes, id);
                    // A hit in a subtree ends the search; otherwise the loop goes on with the next
                    // sibling.
                    if (next != null)
                    {
                        return next;
                    }
                }
            }
            return null;
        }

        public HtmlNode FindNode(HtmlAgilityPack.HtmlDocument doc, string id)
        {
            // Starts from the document node's children, so the whole document is covered.
            return FindNode(doc.DocumentNode.ChildNodes, id);
        }

        public IList<HtmlAgilityPack.HtmlNode> SearchAllNodes(HtmlAgilityPack.HtmlNode node, Func<HtmlAgilityPack.HtmlNode, bool> testFunc)
        {
            return SearchAllNodes(node.ChildNodes, testFunc);
        }

        public IList<HtmlAgilityPack.HtmlNode> SearchAllNodes(HtmlAgilityPack.HtmlNodeCollection col, Func<HtmlAgilityPack.HtmlNode, bool> testFunc)
        {
            List<HtmlNode> nodes = new List<HtmlNode>();
            SearchAllNodes(nodes, col, testFunc);
            return nodes;
        }

        /// <summary>
        /// Appends to the given list without clearing it. A matching node's children are still
        /// searched, so nested matches follow their parents.
        /// </summary>
        public void SearchAllNodes(IList<HtmlAgilityPack.HtmlNode> nodes, HtmlAgilityPack.HtmlNodeCollection col, Func<HtmlAgilityPack.HtmlNode, bool> testFunc)
        {
            foreach (HtmlAgilityPack.HtmlNode node in col)
            {
                if (testFunc(node))
                {
                    nodes.Add(node);
                }
                if (node.HasChildNodes)
                {
                    SearchAllNodes(nodes, node.ChildNodes, testFunc);
                }
            }
        }

        public IList<HtmlAgilityPack.HtmlNode> SearchAllNodes(HtmlAgilityPack.HtmlNode node, string attribute, string attributeValue)
        {
            return SearchAllNodes(node.ChildNodes, attribute, attributeValue);
        }

        public IList<HtmlAgilityPack.HtmlNode> SearchAllNodes(HtmlAgilityPack.HtmlNodeCollection col, string attribute, string attributeValue)
        {
            List<HtmlNode> nodes = new List<HtmlNode>();
            SearchAllNodes(nodes, col, attribute, attributeValue);
            return nodes;
        }

        public void SearchAllNodes(IList<HtmlAgilityPack.HtmlNode> nodes, HtmlAgilityPack.HtmlNodeCollection col, string attribute, string attributeValue)
        {
            foreach (HtmlAgilityPack.HtmlNode node in col)
            {
                // A node without the attribute reads as empty. An empty attributeValue therefore
                // matches every node that lacks the attribute, text and comment nodes included.
                if (node.GetAttributeValue(attribute, "") == attributeValue)
                {
                    nodes.Add(node);
                }
                if (node.HasChildNodes)
                {
                    SearchAllNodes(nodes, node.ChildNodes, attribute, attributeValue);
                }
            }
        }
    }
}
