// Part of the stand-in for the UI library's chart engine.
namespace Telerik.Charting
{
    /// <summary>A notice passed up the chart node tree.</summary>
    public class ChartMessage
    {
        public ChartMessage(ChartNode sender, int id, object data)
        {
            this.Sender = sender;
            this.Id = id;
            this.Data = data;
        }

        public ChartNode Sender { get; private set; }
        public int Id { get; private set; }
        public object Data { get; private set; }
        public bool Handled { get; set; }
    }
}
