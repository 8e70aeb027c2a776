namespace Cynotia.ReplaceMagic.GridArrays
{
    /// <summary>
    /// One row of the bad documents grid: a document that was skipped or could not be processed.
    /// </summary>
    public class ArrayAdditionalInfo
    {
        public string Document { get; set; }
        public string AdditionalInfo { get; set; }
        public string Owner { get; set; }
        public string SharePointURL { get; set; }
    }
}
