/*
 * Turns PDF model content into GDI+ objects: path geometries and glyph outlines become
 * GraphicsPath instances, and image sources become System.Drawing bitmaps. Geometry and glyph
 * paths are built once in untransformed coordinates, cached under syncObj and handed out as
 * clones, so callers may transform or dispose them freely. Decoded images are stored as PNG
 * streams keyed by ResourceKey. Each entry carries a stamp from a running usage counter, and
 * UpdateImageUsage uses those stamps to evict the least recently used entries once their total
 * size passes a cap. ClearCache drops all three caches and resets the counters.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Runtime.InteropServices;
using Telerik.Windows.Documents.Core.Shapes;
using Telerik.Windows.Documents.Fixed.Model.Internal;
using Telerik.Windows.Documents.Fixed.Model.Internal.Classes;
using Image = System.Drawing.Image;

namespace Telerik.WinControls.PdfViewer
{
    /// <summary>
    /// syncObj guards the glyph and shape caches. The static imageUsageSyncObj guards cachedImages
    /// and the size and usage counters, and is shared by every instance. RenderImage and
    /// TryGetImage also lock the ResourceKey itself, so one resource is handled by one thread at a
    /// time.
    /// </summary>
    internal class PdfElementsRenderer
    {
        
        /// <summary>
        /// Cap, in bytes of PNG-encoded data, above which UpdateImageUsage starts evicting. Each
        /// eviction pass frees at least a third of it, 16,666,666 bytes after integer division.
        /// </summary>
        private const int CACHED_IMAGES_MAX_SIZE = 50000000;

        static readonly object imageUsageSyncObj = new object();

        /// <summary>
        /// Sum of the stream lengths of the entries in cachedImages; RenderImage adds to it,
        /// eviction subtracts from it and ClearCache resets it.
        /// </summary>
        long totalCachedImageSize;
        /// <summary>
        /// Clock for least-recently-used ordering: TryGetImage, UpdateImageUsage and each insert
        /// stamp the entry with the next value, so a larger LastUsage means more recent use.
        /// </summary>
        long imageUsageCounter = 0;

        public static Matrix GetTransformationMatrix(Telerik.Windows.Documents.Core.Data.Matrix transform)
        {
            // Maps the PDF affine matrix to the GDI+ one element by element; values narrow from
            // double to float, so very large offsets lose precision.
            Matrix matrix = new Matrix((float)transform.M11, (float)transform.M12,
                                 (float)transform.M21, (float)transform.M22,
                                 (float)transform.OffsetX, (float)transform.OffsetY);
            return matrix;
        }
        public GraphicsPath GetGeometry(Telerik.Windows.Documents.Fixed.Model.Internal.Path path)
        {
            return this.GetGeometry(path.Data);
        }
        /// <summary>
        /// The cache holds the untransformed path built with the identity matrix, and a clone is
        /// returned so callers can apply their own transform or dispose it without touching the
        /// cached original.
        /// </summary>
        public GraphicsPath GetGeometry(PathGeometry geometry)
        {
            GraphicsPath originalPath;
            lock (this.syncObj)
            {
                if (!shapesCache.TryGetValue(geometry, out originalPath))
                {
                    // The transform overload takes syncObj again on the same thread, which Monitor
                    // allows because it is reentrant.
                    originalPath = this.GetGeometry(geometry, Telerik.Windows.Documents.Core.Data.Matrix.Identity);
                    shapesCache[geometry] = originalPath;
                }

                GraphicsPath clonedPath = (GraphicsPath)originalPath.Clone();
                return clonedPath;
            }
        }
        public GraphicsPath GetGeometry(PathGeometry geometry, Telerik.Windows.Documents.Core.Data.Matrix transform)
        {
            lock (this.syncObj)
            {
                Matrix matrix = GetTransformationMatrix(transform);

                GraphicsPath path = GetPathFromGeometryCore(matrix, geometry);

                return path;
            }
        }

        /// <summary>
        /// Walks each figure's segments, treating the end of the previous segment as the start of
        /// the next. Line and cubic Bezier segments are added to the path; segments of any other
        /// type add nothing in this method.
        /// </summary>
        internal static GraphicsPath GetPathFromGeometryCore(Matrix matrix, PathGeometry geometry)
        {
            var path = new GraphicsPath();
            foreach (PathFigure pathFigure in geometry.Figures)
            {
                path.StartFigure();
                PointF startPoint = new PointF((float)pathFigure.StartPoint.X, (float)pathFigure.StartPoint.Y);
                foreach (PathSegment segment in pathFigure.Segments)
                {
                    if (segment is LineSegment)
                    {
                        var lineSegment = (LineSegment)segment;
                        // The array holds the untransformed start point and is transformed in
                        // place, so both ends go through the matrix together.
                        PointF[] points = new[] { startPoint, new PointF((float)lineSegment.Point.X, (float)lineSegment.Point.Y) };

                        matrix.TransformPoints(points);

                        path.AddLine(points[0], points[1]);

                        // The current point is kept in untransformed coordinates; storing the
                        // transformed one would apply the matrix twice on the next segment.
                        startPoint = new PointF((float)lineSegment.Point.X, (float)lineSegment.Point.Y);
                    }
                    else if (segment is BezierSegment)
                    {
                        BezierSegment bezierSegment = segment as BezierSegment;
                        PointF[] points = new[]
                                              {
                                                  startPoint,
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point1.X, (float)bezierSegment.Point1.Y),
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point2.X, (float)bezierSegment.Point2.Y),
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point3.X, (float)bezierSegment.Point3.Y)
                                              };

                        matrix.TransformPoints(points);
                        path.AddBezier(points[0],
                                       points[1],
                                       points[2],
                                       points[3]);
                        startPoint = new PointF((float)bezierSegment.Point3.X, (float)bezierSegment.Point3.Y);
                    }
                }

                // CloseFigure adds the closing line back to the figure's start; open figures are
                // left as they are.
                if (pathFigure.IsClosed)
                {
                    path.CloseFigure();
                }
            }
            return (GraphicsPath) path.Clone();
        }

        
        
        /// <summary>
        /// Two-level cache: the outer key is the glyph's resource key and the inner key is its
        /// glyph id, so equal ids under different keys stay apart. As with shapes, the stored path
        /// is untransformed and callers get a clone.
        /// </summary>
        public GraphicsPath RenderGlyph(GlyphOld glyph)
        {
            lock (this.syncObj)
            {
                Dictionary<ushort, GraphicsPath> glyphGeometries;

                if (!glyphsCache.TryGetValue(glyph.Key, out glyphGeometries))
                {
                    glyphGeometries = new Dictionary<ushort, GraphicsPath>();
                    glyphsCache[glyph.Key] = glyphGeometries;
                }
                GraphicsPath originalPath = null;

                if (!glyphGeometries.TryGetValue(glyph.GlyphId, out originalPath))
                {
                    originalPath = this.RenderGlyph(glyph, Telerik.Windows.Documents.Core.Data.Matrix.Identity);
                    glyphGeometries[glyph.GlyphId] = originalPath;
                }
                // The cached path is locked while it is cloned. If Clone throws
                // InvalidOperationException, the caller gets an empty path, so the glyph draws
                // nothing instead of failing.
                lock(originalPath)
                {
                    try
                    {
                        GraphicsPath clonedPath = (GraphicsPath)originalPath.Clone();
                        return clonedPath;
                    }
                    catch (InvalidOperationException)
                    {
                        return new GraphicsPath();
                    }  
                }
                
            }
        }

        /// <summary>
        /// Same figure walk as GetPathFromGeometryCore, but over glyph outlines, and it also
        /// accepts quadratic Bezier segments. A glyph with null outlines yields an empty path,
        /// which the caller caches like any other.
        /// </summary>
        GraphicsPath RenderGlyph(GlyphOld g, Telerik.Windows.Documents.Core.Data.Matrix transform)
        {
            lock (this.syncObj)
            {
                Matrix matrix = GetTransformationMatrix(transform);

                var path = new GraphicsPath();
                if (g.Outlines == null)
                {
                    return path;
                }

                foreach (PathFigure pathFigure in g.Outlines)
                {
                    path.StartFigure();
                    PointF startPoint = new PointF((float)pathFigure.StartPoint.X, (float)pathFigure.StartPoint.Y);
                    foreach (PathSegment segment in pathFigure.Segments)
                    {
                        if (segment is LineSegment)
                        {
                            var lineSegment = (LineSegment)segment;
                            PointF[] points = new[] { startPoint, new PointF((float)lineSegment.Point.X, (float)lineSegment.Point.Y) };

                            matrix.TransformPoints(points);

                            path.AddLine(points[0], points[1]);

                            startPoint = new PointF((float)lineSegment.Point.X, (float)lineSegment.Point.Y);
                        }
                        else if (segment is BezierSegment)
                        {
                            BezierSegment bezierSegment = segment as BezierSegment;
                            PointF[] points = new[]
                                              {
                                                  startPoint,
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point1.X, (float)bezierSegment.Point1.Y),
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point2.X, (float)bezierSegment.Point2.Y),
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point3.X, (float)bezierSegment.Point3.Y)
                                              };

                            matrix.TransformPoints(points);
                            path.AddBezier(points[0],
                                           points[1],
                                           points[2],
                                           points[3]);
                            startPoint = new PointF((float)bezierSegment.Point3.X, (float)bezierSegment.Point3.Y);
                        }
                        else if (segment is QuadraticBezierSegment)
                        {
                            QuadraticBezierSegment bezierSegment = segment as QuadraticBezierSegment;
                            PointF[] points = new[]
                                              {
                                                  startPoint,
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point1.X, (float)bezierSegment.Point1.Y),
                                                  new PointF(
                                                      (float)
                                                      bezierSegment.Point2.X, (float)bezierSegment.Point2.Y)
                                              };

                            matrix.TransformPoints(points);
                            // GDI+ draws only cubic curves, so the quadratic is raised to cubic:
                            // each control point lies two thirds of the way from its end point
                            // toward the single quadratic control point. For P0=(0,0), Q=(3,3),
                            // P2=(6,0) this gives (2,2) and (4,2). Doing this after the transform
                            // gives the same curve because the matrix is affine.
                            path.AddBezier(points[0],
                                           new PointF(points[0].X + 2f / 3f * (points[1].X - points[0].X), points[0].Y + 2f / 3f * (points[1].Y - points[0].Y)),
                                           new PointF(points[2].X + 2f / 3f * (points[1].X - points[2].X), points[2].Y + 2f / 3f * (points[1].Y - points[2].Y)),
                                           points[2]);
                            startPoint = new PointF((float)bezierSegment.Point2.X, (float)bezierSegment.Point2.Y);
                        }
                    }

                    if (pathFigure.IsClosed)
                    {
                        path.CloseFigure();
                    }
                }
                return (GraphicsPath) path.Clone();
            }
        }

        /// <summary>
        /// Glyph paths per resource key and glyph id; the entries are owned here and disposed by
        /// ClearCache.
        /// </summary>
        Dictionary<ResourceKey, Dictionary<ushort, GraphicsPath>> glyphsCache = new Dictionary<ResourceKey, Dictionary<ushort, GraphicsPath>>();

        /// <summary>
        /// Untransformed paths per PathGeometry object, filled by GetGeometry and disposed by
        /// ClearCache.
        /// </summary>
        Dictionary<PathGeometry, GraphicsPath> shapesCache = new Dictionary<PathGeometry, GraphicsPath>();

        /// <summary>
        /// One cached image: its PNG-encoded bytes, the byte count charged against
        /// CACHED_IMAGES_MAX_SIZE, and the usage stamp that orders eviction.
        /// </summary>
        class ImageCacheInfo
        {
            public ImageCacheInfo(MemoryStream stream, long imageSize, long lastUsage)
            {
                this.Stream = stream;
                ImageSize = imageSize;
                LastUsage = lastUsage;
            }

            public long ImageSize;
            public long LastUsage;
            public MemoryStream Stream;
        }

        Dictionary<ResourceKey, ImageCacheInfo> cachedImages = new Dictionary<ResourceKey, ImageCacheInfo>();
        /// <summary>
        /// Returns a freshly decoded Image from the cached PNG stream and marks the entry as just
        /// used. Returns false with a null image when the key is not cached. Locks are taken in the
        /// order cachedImages, key, imageUsageSyncObj; RenderImage takes key before
        /// imageUsageSyncObj, in the same relative order.
        /// </summary>
        public bool TryGetImage(ResourceKey key, out Image image)
        {
            lock (cachedImages)
            {
                lock (key)
                lock (imageUsageSyncObj)
                {
                    try
                    {
                        if (this.cachedImages.ContainsKey(key))
                        {
                            // The shared stream may have been read before, so it is rewound before
                            // each decode.
                            cachedImages[key].Stream.Position = 0;
                            image = Image.FromStream(cachedImages[key].Stream);
                            cachedImages[key].LastUsage = imageUsageCounter++;
                            return true;
                        }
                    }
                    catch (KeyNotFoundException)
                    {

                    }
                    image = null;
                    return false;
                }
            }
        }

        /// <summary>
        /// Stamps the entry as most recently used. Only when the total exceeds the cap does it
        /// evict entries, oldest first, until at least a third of the cap has been freed. Unknown
        /// keys return at once without eviction. The cap is enforced only here, so RenderImage can
        /// push the total past it until this runs.
        /// </summary>
        public void UpdateImageUsage(ResourceKey key)
        {
            lock(imageUsageSyncObj)
            {
                if (!this.cachedImages.ContainsKey(key))
                {
                    return;
                }
                cachedImages[key].LastUsage = imageUsageCounter++;

                if (totalCachedImageSize > CACHED_IMAGES_MAX_SIZE)
                {
                    List<KeyValuePair<ResourceKey, ImageCacheInfo>> list = new List<KeyValuePair<ResourceKey, ImageCacheInfo>>(this.cachedImages);

                    list.Sort((A, B) => A.Value.LastUsage.CompareTo(B.Value.LastUsage));
                    long releasedMemory = 0;
                    // Example: a total of 60,000,000 bytes in 10,000,000-byte entries. The two
                    // oldest entries free 20,000,000, which reaches 16,666,666, so the loop stops
                    // and the total drops to 40,000,000. The entry stamped just above sorts last
                    // and is removed only if all older entries together free too little.
                    for (int i = 0; i < list.Count && releasedMemory < CACHED_IMAGES_MAX_SIZE / 3; i++)
                    {
                        cachedImages.Remove(list[i].Key);
                        releasedMemory += list[i].Value.ImageSize;
                    }
                    totalCachedImageSize -= releasedMemory;
                }
            }
        }

        /// <summary>
        /// Returns a decoded image for the source, using the cache when the key is present. Locking
        /// the key makes concurrent calls for one resource wait for each other. JPEG data is
        /// decoded by GDI+. Monochrome 1-bit and BGRA data are returned directly without caching,
        /// and other decoded data is converted pixel by pixel. Only the JPEG and per-pixel results
        /// are encoded as PNG and cached.
        /// </summary>
        public Image RenderImage(ImageSource source, ResourceKey key, BackgroundWorker cancellationToken)
        {
            lock (key)
            {
                lock (imageUsageSyncObj)
                {
                    // A hit here returns the image but, unlike TryGetImage, leaves LastUsage
                    // unchanged.
                    if (this.cachedImages.ContainsKey(key))
                    {
                        cachedImages[key].Stream.Position = 0;
                        return Image.FromStream(cachedImages[key].Stream);
                    }
                }

                Bitmap output = null;
                MemoryStream stream = null;
                if (source.ImageDataType == ImageDataType.Jpeg)
                {                   
                    var jpegSource = (JpegImageSource)source;
                    stream = new MemoryStream(jpegSource.Data);

                    output = (Bitmap)Image.FromStream(stream);
                }
                else
                {
                    var decodedSource = (DecodedImageSource)source;
                    if (decodedSource.Data.DataType == ImageDecodedDataType.Monochrome1)
                    {
                        output = BitmapTo1Bpp(decodedSource);
                        return output;
                    }
                    else if (decodedSource.Data.DataType == ImageDecodedDataType.Bgra)
                    {
                        output = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                        BitmapData data = output.LockBits(new Rectangle(0, 0, output.Width, output.Height), 
                                                          ImageLockMode.WriteOnly, 
                                                          PixelFormat.Format32bppArgb);
                        // Copies no more than either buffer holds: the source array length, or the
                        // locked bitmap's stride times its height. The bytes go in unchanged, so
                        // the source must already be in the B, G, R, A memory order that 32bpp
                        // ARGB uses.
                        int copyLength = Math.Min(decodedSource.Data.Array.Length, Math.Abs(data.Stride) * output.Height);
                        Marshal.Copy(decodedSource.Data.Array, 0, data.Scan0, copyLength);
                        output.UnlockBits(data);
                        return output;
                    }
                    else
                    {
                        output = new Bitmap(source.Width, source.Height, PixelFormat.Format32bppArgb);
                        BitmapData data = output.LockBits(new Rectangle(0, 0, output.Width, output.Height), 
                                                          ImageLockMode.WriteOnly, 
                                                          PixelFormat.Format32bppArgb);
                        byte[] bytes = new byte[data.Stride * output.Height];
                        // Pixel i maps to x = i % width and y = i / width, at byte offset stride*y
                        // + 4*x. For width 10 and stride 40, i = 23 gives x = 3, y = 2 and offset
                        // 92. Bytes are written B, G, R, A to match the 32bpp ARGB memory layout.
                        for (int i = 0; i < decodedSource.Data.PixelCount; i++)
                        {
                            // Cancelling stops the fill, and the pixels not yet written stay zero,
                            // which is transparent black.
                            if (cancellationToken != null && cancellationToken.CancellationPending)
                            {
                                break;
                            }
                            var color = decodedSource.Data.GetColorFromIndex(i);
                            var x = i % source.Width;
                            var y = i / source.Width;
                            var index = data.Stride * y + 4 * x;
                            bytes[index] = color.B;
                            bytes[index + 1] = color.G;
                            bytes[index + 2] = color.R;
                            bytes[index + 3] = color.A;
                        }
                        Marshal.Copy(bytes, 0, data.Scan0, bytes.Length);
                        output.UnlockBits(data);
                    }
                }
                // The bitmap is stored as PNG, so the cache holds compressed bytes and the entry's
                // size is the stream length, not the pixel data size.
                stream = new MemoryStream();
                output.Save(stream, ImageFormat.Png);

                lock (imageUsageSyncObj)
                {
                    this.cachedImages[key] = new ImageCacheInfo(stream, stream.Length, imageUsageCounter++);
                    this.totalCachedImageSize += stream.Length;
                }

                 // The returned image is decoded back from the cached stream, so it matches what
                 // later cache hits produce.
                 stream.Position = 0;
                 output = (Bitmap)Image.FromStream(stream);
                return output;
            }
        }

        readonly object syncObj = new object();

        /// <summary>
        /// Builds a 1-bit indexed bitmap from monochrome data. Palette entry 0 is the container's
        /// first colour and entry 1 its last. A pixel equal to the last colour sets its bit, and
        /// any other pixel leaves it 0. The cast throws InvalidCastException if the data is not a
        /// MonochromePixelContainer.
        /// </summary>
        public static System.Drawing.Bitmap BitmapTo1Bpp(Telerik.Windows.Documents.Fixed.Model.Internal.Classes.DecodedImageSource decodedSource)
        {
            int w = decodedSource.Width;
            int h = decodedSource.Height;
            System.Drawing.Bitmap bmp = new System.Drawing.Bitmap(w,h, System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            Telerik.Windows.Documents.Fixed.Model.Internal.Classes.MonochromePixelContainer pixelsContainer
                                                                                             = (Telerik.Windows.Documents.Fixed.Model.Internal.Classes.MonochromePixelContainer)decodedSource.Data;
            Telerik.Windows.Documents.Core.Imaging.Color first = pixelsContainer.Palette.First();
            Telerik.Windows.Documents.Core.Imaging.Color second = pixelsContainer.Palette.Last();

            System.Drawing.Imaging.BitmapData data = bmp.LockBits(new System.Drawing.Rectangle(0, 0, w, h),
                                                                 System.Drawing.Imaging.ImageLockMode.ReadWrite,
                                                                 System.Drawing.Imaging.PixelFormat.Format1bppIndexed);

            for (int row = 0; row < h; row++)
            {

                // Each row is packed into (w + 7) / 8 bytes, e.g. 2 bytes for w = 10. It is copied
                // to Scan0 plus Stride times row because GDI+ pads each row to the stride.
                byte[] bytes = new byte[(w + 7) / 8];

                for(int col = 0; col < w; col++)
                {
                    Telerik.Windows.Documents.Core.Imaging.Color color = decodedSource.Data.GetColorFromIndex(row * w + col);
                    if(color == second)
                    {                      

                        // Bits are packed most significant first. Subtraction binds tighter than
                        // the shift, so this is 1 << (7 - col % 8); for col = 10 it sets mask 0x20
                        // in byte 1.
                        bytes[col/8] |= (byte)(1 << 7 - (col % 8));
                    }
                }
                Marshal.Copy(bytes, 0, data.Scan0 + data.Stride * row, bytes.Length);
            }

            bmp.UnlockBits(data);
            // Bitmap.Palette returns a copy, so the edited palette must be assigned back for the
            // colours to take effect.
            ColorPalette mp = bmp.Palette;
            mp.Entries[0] = System.Drawing.Color.FromArgb(first.A, first.R, first.G, first.B);
            mp.Entries[1] = System.Drawing.Color.FromArgb(second.A, second.R, second.G, second.B);
            bmp.Palette = mp;
            return bmp;
        }

        /// <summary>
        /// Disposes every cached path, empties all three caches, and resets the size total and the
        /// usage counter. Locks syncObj, then imageUsageSyncObj. Any exception is swallowed, so
        /// callers never see a failure here. Paths already handed out are clones and are not
        /// disposed.
        /// </summary>
        public void ClearCache()
        {
            try
            {
                lock (this.syncObj)
                {
                    foreach (var item in this.glyphsCache)
                    {
                        foreach (var item2 in item.Value)
                        {
                            item2.Value.Dispose();
                        }
                    }
                    foreach (var item in this.shapesCache)
                    {
                        item.Value.Dispose();
                    }

                    glyphsCache.Clear();
                    shapesCache.Clear();
                    lock (imageUsageSyncObj)
                    {
                        cachedImages.Clear();
                        totalCachedImageSize = 0;
                        imageUsageCounter = 0;
                    }
                }
            }
            catch { }
        }
    }
}
