namespace Cynotia.ReplaceMagic.GridArrays
{
    /// <summary>
    /// One row of the Search&amp;Replace grid: one change made (or previewed) in a document.
    /// </summary>
    public class ArraySearchReplace
    {
        public string Type { get; set; }
        public string OldValue { get; set; }
        public string NewValue { get; set; }
        public string Path { get; set; }
        public string AdditionalInfo { get; set; }
        public string SharePointURL { get; set; }
    }
}
