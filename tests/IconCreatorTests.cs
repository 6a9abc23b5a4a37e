/*
 * Checks that icon creation overwrites an existing file with a complete ICO: a six-byte header,
 * four 16-byte directory entries, then PNG images packed back to back.
 */
using System.Drawing.Imaging;
using Xunit;

// Windows Forms under Mono: one test at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Get_System_Info.Tests
{
    public class IconCreatorTests
    {
        [Fact]
        public void CreateAndSaveIcon_ReplacesFileWithFourPngEntries()
        {
            string path = Path.GetTempFileName();
            try
            {
                // Prefilling 200000 bytes means the final length check fails if old content is
                // left after the new icon.
                File.WriteAllBytes(path, new byte[200000]);

                IconCreator.CreateAndSaveIcon(path);

                byte[] file = File.ReadAllBytes(path);
                Assert.Equal(0, BitConverter.ToInt16(file, 0));
                Assert.Equal(1, BitConverter.ToInt16(file, 2));
                Assert.Equal(4, BitConverter.ToInt16(file, 4));
                // The first image starts after the 6-byte header and 4 entries of 16 bytes: 6 + 64
                // = 70.
                int expectedOffset = 70;
                int[] sizes = { 16, 32, 48, 256 };
                for (int i = 0; i < sizes.Length; i++)
                {
                    int entry = 6 + 16 * i;
                    // Size 256 casts to byte 0, which is how the ICO format records a 256-pixel
                    // side.
                    Assert.Equal((byte)sizes[i], file[entry]);
                    Assert.Equal((byte)sizes[i], file[entry + 1]);
                    Assert.Equal(32, BitConverter.ToInt16(file, entry + 6));
                    int length = BitConverter.ToInt32(file, entry + 8);
                    Assert.Equal(expectedOffset, BitConverter.ToInt32(file, entry + 12));
                    using (var image = Image.FromStream(new MemoryStream(file, expectedOffset, length)))
                    {
                        Assert.Equal(ImageFormat.Png, image.RawFormat);
                        Assert.Equal(sizes[i], image.Width);
                    }
                    expectedOffset += length;
                }
                // The last image ending exactly at the end of the file shows that nothing trails
                // the icon.
                Assert.Equal(file.Length, expectedOffset);
            }
            finally
            {
                File.Delete(path);
            }
        }
    }
}
