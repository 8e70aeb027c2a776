using System.IO.Compression;
using Telerik.Windows.Documents.Core.Imaging.Jpeg.Decoder;

namespace TwainDotNet.TwainNative
{
}
