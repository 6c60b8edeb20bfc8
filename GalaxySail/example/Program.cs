using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using GalaxySail;

namespace Example
{
    // Writes an ini file with InitOp in text mode and in binary mode, reads each back with a new
    // InitOp and prints its sections and items.
    class Program
    {
        static void Main()
        {
            Console.OutputEncoding = new UTF8Encoding(false);
            foreach (bool binary in new[] { false, true })
            {
                string path = Path.Combine(Path.GetTempPath(), binary ? "example.bin" : "example.ini");
                InitOp ini = new InitOp(path, "utf-8", binary);
                ini["程序", "名称"] = "ImageText";
                ini["程序", "公式"] = "a=b+c";
                ini["设置"] = new Dictionary<string, string> { { "ImageWidth", "600" }, { "FontName", "宋体" } };
                ini.SaveInitFile();

                InitOp read = new InitOp(path, "utf-8", binary);
                Console.WriteLine((binary ? "binary: " : "text: ") + path);
                foreach (KeyValuePair<string, Dictionary<string, string>> section in read.ReadInitFile())
                {
                    Console.WriteLine("[" + section.Key + "]");
                    foreach (KeyValuePair<string, string> item in section.Value)
                        Console.WriteLine(item.Key + "=" + item.Value);
                }
            }
        }
    }
}
