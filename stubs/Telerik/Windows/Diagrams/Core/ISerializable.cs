// Part of the stand-in for the UI library's diagram: an object that is saved to and read back from serialization info.
namespace Telerik.Windows.Diagrams.Core
{
    public interface ISerializable
    {
        SerializationInfo Serialize();

        void Deserialize(SerializationInfo info);
    }
}
