// Stand-in for DevExpress.Utils.Svg.SvgImage: the SVG document of an image resource, kept as read
// (.resx files create it from a stream through its Stream constructor).
using System.IO;

namespace DevExpress.Utils.Svg {
    public class SvgImage {
        public SvgImage(Stream stream) {
            using (var reader = new StreamReader(stream)) Xml = reader.ReadToEnd();
        }
        /// <summary>The SVG text.</summary>
        public string Xml { get; }
    }
}
