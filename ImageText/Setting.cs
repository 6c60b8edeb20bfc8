namespace ImageText {
    /// <summary>
    /// The program's settings, kept by GalaxySail.XmlInitOp in ImageText.xml beside the exe.
    /// The defaults are the main form's own font and a picture width within [100, screen width].
    /// </summary>
    public class Setting {
        public string FontName { get; set; } = "宋体";
        public float FontSize { get; set; } = 12F;
        public int ImageWidth { get; set; } = 600;
    }
}
