/*
 * Tests for Oper, which hides text in a bitmap with or without a password and reads it back.
 * TextToImage builds the image. ContainText and HasPassword inspect an image, and CheckPassword
 * tests a password against it. ImageToText returns the text and sets isReplaced when pixels were
 * changed after writing. One ToolStripProgressBar is passed to every call.
 */
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Windows.Forms;
using Xunit;

namespace ImageText.Tests
{
    public class OperTests
    {
        /// <summary>
        /// Mixing Chinese, ASCII, a full-width colon and CRLF line ends checks that multi-byte text
        /// and line breaks come back exactly.
        /// </summary>
        private const string Text = "第一行 ImageText\r\n第二行：密码与图片\r\n";
        private readonly ToolStripProgressBar progress = new ToolStripProgressBar();

        [Fact]
        public void TextRoundTripsAtTheGivenWidth()
        {
            // Both a narrow and a wide width must produce an image of exactly that width.
            foreach (int width in new[] { 100, 1280 })
            {
                Bitmap image = Oper.TextToImage(Text, width, progress);
                Assert.Equal(width, image.Width);
                Assert.True(Oper.ContainText(image));
                Assert.False(Oper.HasPassword(image));
                bool isReplaced;
                Assert.Equal(Text, Oper.ImageToText(image, out isReplaced, progress));
                Assert.False(isReplaced);
                // The progress bar must be hidden again once reading ends.
                Assert.False(progress.Visible);
            }
        }

        [Fact]
        public void PasswordIsNeededToReadTheText()
        {
            Bitmap image = Oper.TextToImage(Text, "密码", 100, progress);
            Assert.True(Oper.HasPassword(image));
            Assert.False(Oper.CheckPassword(image, "wrong"));
            Assert.True(Oper.CheckPassword(image, "密码"));
            bool isReplaced;
            Assert.Equal(Text, Oper.ImageToText(image, "密码", out isReplaced, progress));
            Assert.False(isReplaced);
        }

        [Fact]
        public void TextSurvivesAPngFile()
        {
            MemoryStream stream = new MemoryStream();
            // PNG is lossless, so the hidden pixel data must survive saving and reloading.
            Oper.TextToImage(Text, "pwd", 150, progress).Save(stream, ImageFormat.Png);
            // The stream must be rewound before loading, or reading would start at its end.
            stream.Position = 0;
            Bitmap image = (Bitmap)Image.FromStream(stream);
            Assert.True(Oper.ContainText(image));
            bool isReplaced;
            Assert.Equal(Text, Oper.ImageToText(image, "pwd", out isReplaced, progress));
            Assert.False(isReplaced);
        }

        [Fact]
        public void OrdinaryOrTooSmallPicturesHoldNoText()
        {
            Assert.False(Oper.ContainText(null));
            // A blank bitmap and one too small to hold text both return false instead of throwing.
            Assert.False(Oper.ContainText(new Bitmap(200, 200)));
            Assert.False(Oper.ContainText(new Bitmap(10, 2)));
        }

        [Fact]
        public void AChangedPixelIsReported()
        {
            Bitmap image = Oper.TextToImage(Text, 100, progress);
            Color c = image.GetPixel(32, 0);
            // Flipping the lowest bit of red in one pixel must be reported through isReplaced.
            image.SetPixel(32, 0, Color.FromArgb(255, c.R ^ 1, c.G, c.B));
            bool isReplaced;
            Oper.ImageToText(image, out isReplaced, progress);
            Assert.True(isReplaced);
        }
    }
}
