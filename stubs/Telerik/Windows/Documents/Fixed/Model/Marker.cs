// Part of the stand-in for the UI library's PDF document model: a marked-content section.
namespace Telerik.Windows.Documents.Fixed.Model
{
    internal class Marker
    {
        public Marker(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }
    }
}
