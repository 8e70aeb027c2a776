// Part of the stand-in for the UI library's PDF viewer: the weight of a font (the framework's own is not on this platform).
namespace System.Windows
{
    public struct FontWeight
    {
        private readonly int weight;

        private FontWeight(int weight)
        {
            this.weight = weight;
        }

        public static FontWeight Normal
        {
            get { return new FontWeight(400); }
        }

        public static FontWeight Bold
        {
            get { return new FontWeight(700); }
        }

        public int ToOpenTypeWeight()
        {
            return this.weight;
        }
    }
}
