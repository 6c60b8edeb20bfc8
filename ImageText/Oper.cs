using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Linq;
using System.Runtime.InteropServices;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;

namespace ImageText {
    /// <summary>
    /// Turns text into a picture that holds it, and back. The bytes are laid into the pixels row
    /// by row, three to a pixel (red, green, blue), with alpha fully opaque, so that a PNG of the
    /// picture keeps them; it is at least 3 rows tall, the rows past the data left 0. The picture
    /// starts with a header:
    /// magic "ITXT" (4) | password flag (1) | data length (4) | salt (16) | password check (32) |
    /// content check (32), then the data: the text in UTF-8, or with a password the AES IV (16)
    /// and the text encrypted with a key derived from the password.
    /// </summary>
    public static class Oper {
        private static readonly byte[] Magic = Encoding.ASCII.GetBytes("ITXT");
        private const int FlagAt = 4, LengthAt = 5, SaltAt = 9, PasswordCheckAt = 25, ContentCheckAt = 57;
        private const int HeaderSize = 89, SaltSize = 16, CheckSize = 32, Iterations = 10000;

        #region 文本-->图片
        public static Bitmap TextToImage(string text, int width, ToolStripProgressBar progress) {
            return TextToImage(text, null, width, progress);
        }

        /// <summary>
        /// An empty password writes the text as it is, the same as the overload without one.
        /// </summary>
        public static Bitmap TextToImage(string text, string password, int width, ToolStripProgressBar progress) {
            byte[] data = Encoding.UTF8.GetBytes(text);
            byte[] salt = new byte[SaltSize];
            byte[] passwordCheck = new byte[CheckSize];
            bool hasPassword = !string.IsNullOrEmpty(password);
            if (hasPassword) {
                using (RandomNumberGenerator rng = RandomNumberGenerator.Create()) {
                    rng.GetBytes(salt);
                }
                byte[] key = DeriveKey(password, salt);
                passwordCheck = Hash(key);
                data = Encrypt(data, key);
            }
            // At least 3 rows: Mono leaves the border out of an AutoSize picture box, so one of a
            // 1 or 2 row picture has no client area and never paints.
            int height = Math.Max(3, (HeaderSize + data.Length + width * 3 - 1) / (width * 3));
            // The bytes of every pixel; those past the data stay 0.
            byte[] bytes = new byte[height * width * 3];
            Magic.CopyTo(bytes, 0);
            bytes[FlagAt] = hasPassword ? (byte)1 : (byte)0;
            BitConverter.GetBytes(data.Length).CopyTo(bytes, LengthAt);
            salt.CopyTo(bytes, SaltAt);
            passwordCheck.CopyTo(bytes, PasswordCheckAt);
            Hash(data).CopyTo(bytes, ContentCheckAt);
            data.CopyTo(bytes, HeaderSize);
            Bitmap image = new Bitmap(width, height, PixelFormat.Format32bppArgb);
            BitmapData bd = image.LockBits(new Rectangle(0, 0, width, height), ImageLockMode.WriteOnly, PixelFormat.Format32bppArgb);
            byte[] row = new byte[width * 4];
            StartProgress(progress, height);
            for (int y = 0; y < height; y++) {
                for (int x = 0; x < width; x++) {
                    // Memory order of 32bppArgb is blue, green, red, alpha.
                    int i = (y * width + x) * 3;
                    row[x * 4 + 2] = bytes[i];
                    row[x * 4 + 1] = bytes[i + 1];
                    row[x * 4] = bytes[i + 2];
                    row[x * 4 + 3] = 255;
                }
                Marshal.Copy(row, 0, bd.Scan0 + y * bd.Stride, row.Length);
                StepProgress(progress, y + 1);
            }
            image.UnlockBits(bd);
            StopProgress(progress);
            return image;
        }
        #endregion

        #region 图片-->文本
        /// <summary>
        /// True only when the picture starts with an intact header whose data length fits in it.
        /// </summary>
        public static bool ContainText(Bitmap image) {
            if (image == null) {
                return false;
            }
            byte[] header = ReadBytes(image, HeaderSize, null);
            if (header == null || header[FlagAt] > 1 || !Slice(header, 0, Magic.Length).SequenceEqual(Magic)) {
                return false;
            }
            int length = BitConverter.ToInt32(header, LengthAt);
            return length >= 0 && HeaderSize + (long)length <= (long)image.Width * image.Height * 3;
        }

        public static bool HasPassword(Bitmap image) {
            return ReadBytes(image, HeaderSize, null)[FlagAt] == 1;
        }

        /// <summary>
        /// Compares the check value of the key derived from the password with the one in the
        /// header; the password itself is not stored.
        /// </summary>
        public static bool CheckPassword(Bitmap image, string password) {
            byte[] header = ReadBytes(image, HeaderSize, null);
            return Hash(DeriveKey(password, Slice(header, SaltAt, SaltSize))).SequenceEqual(Slice(header, PasswordCheckAt, CheckSize));
        }

        public static string ImageToText(Bitmap image, out bool isReplaced, ToolStripProgressBar progress) {
            return ImageToText(image, null, out isReplaced, progress);
        }

        /// <summary>
        /// isReplaced is true when the data no longer matches the content check of the header, that
        /// is when pixels were changed after writing; the text read is returned all the same.
        /// </summary>
        public static string ImageToText(Bitmap image, string password, out bool isReplaced, ToolStripProgressBar progress) {
            int length = BitConverter.ToInt32(ReadBytes(image, HeaderSize, null), LengthAt);
            byte[] bytes = ReadBytes(image, HeaderSize + length, progress);
            byte[] data = Slice(bytes, HeaderSize, length);
            isReplaced = !Hash(data).SequenceEqual(Slice(bytes, ContentCheckAt, CheckSize));
            if (bytes[FlagAt] == 1) {
                data = Decrypt(data, DeriveKey(password, Slice(bytes, SaltAt, SaltSize)));
            }
            return Encoding.UTF8.GetString(data);
        }
        #endregion

        #region 像素读取
        /// <summary>
        /// Reads the first count bytes back from the pixels, taking only the rows that hold them;
        /// null when the picture is too small for them.
        /// </summary>
        private static byte[] ReadBytes(Bitmap image, int count, ToolStripProgressBar progress) {
            int width = image.Width;
            int rows = (count + width * 3 - 1) / (width * 3);
            if (rows > image.Height) {
                return null;
            }
            byte[] bytes = new byte[rows * width * 3];
            byte[] row = new byte[width * 4];
            BitmapData bd = image.LockBits(new Rectangle(0, 0, width, rows), ImageLockMode.ReadOnly, PixelFormat.Format32bppArgb);
            StartProgress(progress, rows);
            for (int y = 0; y < rows; y++) {
                Marshal.Copy(bd.Scan0 + y * bd.Stride, row, 0, row.Length);
                for (int x = 0; x < width; x++) {
                    int i = (y * width + x) * 3;
                    bytes[i] = row[x * 4 + 2];
                    bytes[i + 1] = row[x * 4 + 1];
                    bytes[i + 2] = row[x * 4];
                }
                StepProgress(progress, y + 1);
            }
            image.UnlockBits(bd);
            StopProgress(progress);
            return bytes;
        }
        #endregion

        #region 进度条
        private static void StartProgress(ToolStripProgressBar progress, int maximum) {
            if (progress != null) {
                progress.Maximum = maximum;
                progress.Value = 0;
                progress.Visible = true;
            }
        }

        private static void StepProgress(ToolStripProgressBar progress, int value) {
            if (progress != null) {
                progress.Value = value;
            }
        }

        private static void StopProgress(ToolStripProgressBar progress) {
            if (progress != null) {
                progress.Visible = false;
            }
        }
        #endregion

        #region 加密
        private static byte[] DeriveKey(string password, byte[] salt) {
            using (Rfc2898DeriveBytes kdf = new Rfc2898DeriveBytes(password, salt, Iterations)) {
                return kdf.GetBytes(32);
            }
        }

        /// <summary>
        /// AES-256 in CBC mode; the random IV goes in front of the encrypted bytes.
        /// </summary>
        private static byte[] Encrypt(byte[] plain, byte[] key) {
            using (Aes aes = Aes.Create()) {
                aes.Key = key;
                aes.GenerateIV();
                using (ICryptoTransform t = aes.CreateEncryptor()) {
                    byte[] cipher = t.TransformFinalBlock(plain, 0, plain.Length);
                    byte[] result = new byte[aes.IV.Length + cipher.Length];
                    aes.IV.CopyTo(result, 0);
                    cipher.CopyTo(result, aes.IV.Length);
                    return result;
                }
            }
        }

        private static byte[] Decrypt(byte[] data, byte[] key) {
            using (Aes aes = Aes.Create()) {
                aes.Key = key;
                aes.IV = Slice(data, 0, 16);
                using (ICryptoTransform t = aes.CreateDecryptor()) {
                    return t.TransformFinalBlock(data, 16, data.Length - 16);
                }
            }
        }

        private static byte[] Hash(byte[] data) {
            using (SHA256 sha = SHA256.Create()) {
                return sha.ComputeHash(data);
            }
        }
        #endregion

        private static byte[] Slice(byte[] bytes, int start, int length) {
            byte[] result = new byte[length];
            Array.Copy(bytes, start, result, 0, length);
            return result;
        }
    }
}
