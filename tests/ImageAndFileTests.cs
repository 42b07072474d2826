/*
 * Checks that the placeholder image loads at 16 by 16 both as an Image and as a Bitmap. Also
 * checks that the embedded text file reads back alike through the string and stream accessors, and
 * that an unknown name gives a null stream.
 */
using System.Drawing;
using System.IO;
using Resource.HJResource;
using Xunit;

namespace Tests
{
    /// <summary>
    /// Images from ImagesResource and files from FileResource, embedded in the assembly.
    /// </summary>
    public class ImageAndFileTests
    {
        private readonly HJResourceManager manager = HJResourceManager.Instance;

        [Fact]
        public void GetImageAndGetBitmapLoadThePlaceholder()
        {
            Image image = manager.GetImage("Blank.png");
            Bitmap bitmap = manager.GetBitmap("Blank.png");

            Assert.Equal(new Size(16, 16), image.Size);
            Assert.Equal(new Size(16, 16), bitmap.Size);
        }

        [Fact]
        public void GetFileStringAndGetFileStreamReadTheFile()
        {
            const string text = "A plain text file embedded in the library.\n";

            Assert.Equal(text, manager.GetFileString("Sample.txt"));
            using (Stream stream = manager.GetFileStream("Sample.txt"))
            {
                // Byte length matches character count here because each character of this text
                // takes one byte in the stored file.
                Assert.Equal(text.Length, stream.Length);
            }
            Assert.Null(manager.GetFileStream("NoSuchFile.txt"));
        }
    }
}
