// Part of the stand-in for the UI library's PDF document model: names a cached glyph set or image.
namespace Telerik.Windows.Documents.Fixed.Model.Internal.Classes
{
    internal class ResourceKey
    {
        public ResourceKey(string name)
        {
            this.Name = name;
        }

        public string Name { get; private set; }

        public override bool Equals(object obj)
        {
            var other = obj as ResourceKey;
            return other != null && other.Name == this.Name;
        }

        public override int GetHashCode()
        {
            return this.Name.GetHashCode();
        }
    }
}
