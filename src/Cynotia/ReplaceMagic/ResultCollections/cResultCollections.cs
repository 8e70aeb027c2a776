namespace Cynotia.ReplaceMagic.ResultCollections
{
    /// <summary>
    /// Results of one processor run. The processors only create it: the rows themselves go to the
    /// MMain queues.
    /// </summary>
    public class cResultCollections
    {
    }
}
