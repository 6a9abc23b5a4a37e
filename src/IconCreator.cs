/*
 * Draws a stylised RJ45 connector at any square size and either turns one 32-pixel rendering into
 * an in-memory Icon for a window or writes several renderings into one multi-resolution .ico file.
 * CreateRJ45Icon is the shared drawer. CreateAndSaveIcon passes its 16, 32, 48 and 256 pixel
 * results to SaveAsIcon, which stores each bitmap as PNG data behind an ICO header and directory.
 * CreateRJ45IconForApp copies an icon out of a GDI handle and then releases that handle.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;

namespace Get_System_Info
{
    public static class IconCreator
    {
        public static void CreateAndSaveIcon(string filePath)
        {
            // Create multiple images at different sizes
            using var img16 = CreateRJ45Icon(16);
            using var img32 = CreateRJ45Icon(32);
            using var img48 = CreateRJ45Icon(48);
            using var img256 = CreateRJ45Icon(256);
            
            // Save as multi-resolution ICO
            SaveAsIcon(filePath, img16, img32, img48, img256);
        }
        
        private static Bitmap CreateRJ45Icon(int size)
        {
            var bitmap = new Bitmap(size, size);
            using (var g = Graphics.FromImage(bitmap))
            {
                g.SmoothingMode = System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
                g.Clear(Color.Transparent);
                
                // Coordinates are laid out on a 32-unit grid and multiplied by scale, so 16 gives
                // 0.5 and 256 gives 8; at 256 the body at 6,8 sized 20x16 becomes 48,64 sized
                // 160x128.
                float scale = size / 32f;
                
                // Draw the RJ45 connector body (metallic housing)
                using (var brush = new SolidBrush(Color.FromArgb(70, 130, 180))) // Steel blue
                {
                    g.FillRectangle(brush, 6 * scale, 8 * scale, 20 * scale, 16 * scale);
                }
                
                // Draw outline
                using (var pen = new Pen(Color.FromArgb(30, 60, 90), Math.Max(1, 2 * scale)))
                {
                    // The outline pen is clamped to a width of at least 1, so the 16-pixel icon,
                    // where 2 * 0.5 = 1, still gets a visible border.
                    g.DrawRectangle(pen, 6 * scale, 8 * scale, 20 * scale, 16 * scale);
                }
                
                // Draw gold-plated contacts (8 pins inside)
                using (var goldBrush = new SolidBrush(Color.FromArgb(255, 215, 0)))
                {
                    for (int i = 0; i < 8; i++)
                    {
                        // Pins sit at grid x 8, 10, through 22, two units apart, inside the body
                        // that spans x 6 to 26; the width is clamped to 1 pixel so the pins stay
                        // visible at scale 0.5.
                        float pinX = (8 + i * 2) * scale;
                        float pinWidth = Math.Max(1, 1 * scale);
                        g.FillRectangle(goldBrush, pinX, 10 * scale, pinWidth, 6 * scale);
                    }
                }
                
                // Draw the locking tab on bottom
                using (var tabBrush = new SolidBrush(Color.FromArgb(100, 100, 100)))
                {
                    // The tab starts at grid y 24, the bottom edge of the body, so it hangs below
                    // the housing.
                    g.FillRectangle(tabBrush, 12 * scale, 24 * scale, 8 * scale, 6 * scale);
                }
                
                // Draw cable fold at top
                using (var cableBrush = new SolidBrush(Color.FromArgb(50, 100, 150)))
                {
                    // The fold spans grid y 6 to 9 and overlaps the top edge of the body at 8,
                    // which joins the two shapes.
                    g.FillRectangle(cableBrush, 14 * scale, 6 * scale, 4 * scale, 3 * scale);
                }
            }
            
            return bitmap;
        }
        
        private static void SaveAsIcon(string filePath, params Bitmap[] images)
        {
            // FileMode.Create overwrites any existing file at the path.
            using (var fs = new FileStream(filePath, FileMode.Create))
            using (var writer = new BinaryWriter(fs))
            {
                // ICO file header
                writer.Write((short)0); // Reserved
                writer.Write((short)1); // Type: 1 = icon
                writer.Write((short)images.Length); // Number of images
                
                // The 6-byte header is followed by one 16-byte entry per image, so with four
                // images the first data block starts at 6 + 64 = 70.
                int dataOffset = 6 + (16 * images.Length); // Header + directory entries
                
                // Write directory entries
                byte[][] imageData = new byte[images.Length][];
                for (int i = 0; i < images.Length; i++)
                {
                    var img = images[i];
                    using (var ms = new MemoryStream())
                    {
                        // Encoding to PNG first gives the byte length that the directory entry
                        // needs before any image data is written.
                        img.Save(ms, ImageFormat.Png);
                        imageData[i] = ms.ToArray();
                    }
                    
                    // Casting to byte turns 256 into 0, which is how the format records a
                    // 256-pixel side.
                    writer.Write((byte)img.Width); // Width (0 = 256)
                    writer.Write((byte)img.Height); // Height (0 = 256)
                    writer.Write((byte)0); // Color count
                    writer.Write((byte)0); // Reserved
                    writer.Write((short)1); // Color planes
                    writer.Write((short)32); // Bits per pixel
                    writer.Write(imageData[i].Length); // Image data size
                    writer.Write(dataOffset); // Image data offset
                    
                    // Each offset is the previous offset plus the previous image's length, which
                    // matches the order in which the data blocks are written below.
                    dataOffset += imageData[i].Length;
                }
                
                // Write image data
                foreach (var data in imageData)
                {
                    writer.Write(data);
                }
            }
        }
        
        public static Icon CreateRJ45IconForApp()
        {
            using var bitmap = CreateRJ45Icon(32);
            // Icon.FromHandle wraps this unmanaged handle without owning it, so disposing
            // handleIcon does not release it.
            var hIcon = bitmap.GetHicon();
            using var handleIcon = Icon.FromHandle(hIcon);
            var icon = (Icon)handleIcon.Clone();
            // The clone owns its own copy; the handle from GetHicon must be freed on Windows.
            if (Environment.OSVersion.Platform == PlatformID.Win32NT)
                DestroyIcon(hIcon);
            return icon;
        }
        
        /// <summary>
        /// This Win32 call releases the handle created by GetHicon and is made only on Windows NT
        /// platforms.
        /// </summary>
        [DllImport("user32.dll")]
        private static extern bool DestroyIcon(IntPtr hIcon);
    }
}
