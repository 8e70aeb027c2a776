namespace Cynotia.ReplaceMagic
{
    /// <summary>
    /// A SharePoint tree node chosen for scanning (MMain.sSelectedSharePointNodes). SelectedNodeURL
    /// is the node's full path, as shown in the list of selected locations.
    /// </summary>
    public class SelectedSharePointNodes
    {
        public string SelectedNodeURL { get; set; }
        public string RootNodeText { get; set; }
        public string WebURL { get; set; }
        public string NodeValue { get; set; }
        public string NodeName { get; set; }
        public string NodeTag { get; set; }
        public bool IsWeb { get; set; }
        public bool IsSite { get; set; }
        public bool IsDocLib { get; set; }
        public bool IsFolder { get; set; }

        public SelectedSharePointNodes(string fullPath, string rootNodeText, string webURL, string nodeValue, string nodeName, string nodeTag, bool isWeb, bool isSite, bool isDocLib, bool isFolder)
        {
            SelectedNodeURL = fullPath;
            RootNodeText = rootNodeText;
            WebURL = webURL;
            NodeValue = nodeValue;
            NodeName = nodeName;
            NodeTag = nodeTag;
            IsWeb = isWeb;
            IsSite = isSite;
            IsDocLib = isDocLib;
            IsFolder = isFolder;
        }
    }
}
