// Stand-in for SharePoint's server object model (assembly Microsoft.SharePoint): SharePoint is the
// host that loads these parts and can't run here. Only what the parts call, kept in memory: one web
// per URL for the whole process, as the content database would keep it.
using System;
using System.Collections;
using System.Collections.Generic;
using Microsoft.SharePoint.Navigation;

namespace Microsoft.SharePoint
{
    public abstract class SPFeatureReceiver
    {
        public abstract void FeatureActivated(SPFeatureReceiverProperties properties);
        public abstract void FeatureDeactivating(SPFeatureReceiverProperties properties);
        public abstract void FeatureInstalled(SPFeatureReceiverProperties properties);
        public abstract void FeatureUninstalling(SPFeatureReceiverProperties properties);
    }

    public class SPFeatureReceiverProperties
    {
    }

    public class SPSite : IDisposable
    {
        private static readonly Dictionary<string, SPWeb> webs = new Dictionary<string, SPWeb>();
        private readonly string url;

        public SPSite(string url)
        {
            this.url = url;
        }

        public SPWeb OpenWeb()
        {
            lock (webs)
            {
                SPWeb web;
                if (!webs.TryGetValue(url, out web))
                {
                    webs[url] = web = new SPWeb(url);
                }
                return web;
            }
        }

        // The webs stay in memory for the whole process, so there is nothing to release.
        public void Dispose()
        {
        }
    }

    public class SPWeb : IDisposable
    {
        internal SPWeb(string url)
        {
            Url = url;
            Navigation = new SPNavigation();
        }

        public string Title { get; set; }
        public string Url { get; private set; }
        public SPNavigation Navigation { get; private set; }

        // Changes are kept in memory as they are made, so there is nothing left to save.
        public void Update()
        {
        }

        public void Dispose()
        {
        }
    }

    public class SPContext
    {
        public static SPContext Current { get; set; }
        public SPWeb Web { get; set; }
    }
}

namespace Microsoft.SharePoint.Navigation
{
    public class SPNavigation
    {
        public SPNavigation()
        {
            QuickLaunch = new SPNavigationNodeCollection();
        }

        public SPNavigationNodeCollection QuickLaunch { get; private set; }
    }

    public class SPNavigationNode
    {
        public SPNavigationNode(string title, string url)
        {
            Title = title;
            Url = url;
        }

        public string Title { get; set; }
        public string Url { get; set; }
    }

    public class SPNavigationNodeCollection : IEnumerable
    {
        private readonly List<SPNavigationNode> nodes = new List<SPNavigationNode>();

        public SPNavigationNode AddAsFirst(SPNavigationNode node)
        {
            nodes.Insert(0, node);
            return node;
        }

        public void Delete(SPNavigationNode node)
        {
            nodes.Remove(node);
        }

        public IEnumerator GetEnumerator()
        {
            return nodes.GetEnumerator();
        }
    }
}
