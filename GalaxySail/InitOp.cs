/*
 * Loads and saves program settings in two ways. XmlInitOp serializes any object to or from an XML
 * file. InitOp keeps named sections of name/value strings in a nested dictionary, which it reads
 * from and writes to one file, either as ini-style text in a chosen encoding or in a
 * length-prefixed binary layout. InitOp loads lazily: the storage stays null until the first Get,
 * which reads the file if it exists or starts an empty store, and the indexers, Add, Remove and
 * Modify all go through Get first. Edits stay in memory until SaveInitFile writes the whole store
 * back over the file, and the static ReadInitFileS and SaveInitFileS do the work for the instance
 * methods.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using System.Xml.Serialization;

namespace GalaxySail
{
    //xml初始化操作定义为静态类,方便全局引用
    public static class XmlInitOp
    {
        //返回本地的xml文件的绝对路径,假设文件名和执行上下文的名称一致
        public static string Path
        {
            // The last '.' in the full executable path starts the extension, so "Sail.exe" in some
            // folder gives "Sail.xml" in the same folder.
            get
            {
                string p = Application.ExecutablePath;
                return p.Substring(0, p.LastIndexOf('.')) + ".xml";
            }
        }

        //把object对象写入指定名称的xml文件中
        public static bool SaveToXml(object init, string path)
        {
            try
            {
                // The serializer is built from the object's runtime type, so a derived instance is
                // written with its own members; a null object throws here and ends as false.
                XmlSerializer xs = new XmlSerializer(init.GetType());
                // FileMode.Create overwrites an existing file. Any failure, including a type
                // XmlSerializer cannot handle, returns false; the file is closed either way.
                using (System.IO.Stream fs = new System.IO.FileStream(path, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None))
                    xs.Serialize(fs, init);
            }
            catch
            {
                return false;
            }
            // True is returned only after serialization has finished and the using block has
            // closed the stream.
            return true;
        }

        //读取泛指的类型的xml
        public static T ReadFromXml<T>(string path)
        {
            try
            {
                // T, not the file, fixes the root type. A missing file, a file another handle has
                // open (FileShare.None refuses to share), malformed XML or a root that does not
                // match T all land in the catch.
                XmlSerializer xs = new XmlSerializer(typeof(T));
                using (System.IO.Stream fs = new System.IO.FileStream(path, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None))
                    return (T)xs.Deserialize(fs);
            }
            catch
            {
                // default(T) is null for reference types, so a caller cannot tell a missing file
                // from an unreadable one.
                return default(T);
            }
        }
    }
    //ini文件操作类
    public class InitOp
    {
        //回车换行符
        private const string crlf = "\r\n";
        #region Properties
        //=========================私有成员定义======================

        //存储初始化数据
        private Dictionary<string, Dictionary<string, string>> _initStorage = null;

        //ini配置文件名
        private string _initFilePath = null;

        //指定编码类型
        private System.Text.Encoding _encoding = System.Text.Encoding.GetEncoding("Unicode");

        //是否以二进制方式来存储
        private bool _binary = false;

        #endregion
        #region Constructor

        /// <summary>
        /// No constructor touches the file; it is first read when Get finds the storage still null.
        /// The default "Unicode" encoding is UTF-16 little-endian and applies only to the text
        /// format.
        /// </summary>
        public InitOp()
        {
            this.InitFilePath = null;
            this.Binary = false;
        }

        public InitOp(bool isBinary)
        {
            this.InitFilePath = null;
            this.Binary = isBinary;
        }


        public InitOp(string filePath)
        {
            this.InitFilePath = filePath;
            this.Binary = false;
        }

        public InitOp(string filePath, bool isBinary)
        {
            this.InitFilePath = filePath;
            this.Binary = isBinary;
        }

        public InitOp(string filePath, string encoding)
        {
            this.InitFilePath = filePath;
            // GetEncoding throws for an unknown name, so a bad name fails at construction rather
            // than at the first read.
            this._encoding = System.Text.Encoding.GetEncoding(encoding);
            this.Binary = false;
        }


        public InitOp(string filePath, string encoding, bool isBinary)
        {
            this.InitFilePath = filePath;
            this._encoding = System.Text.Encoding.GetEncoding(encoding);
            this.Binary = isBinary;
        }
        #endregion
        #region Public Properties
        //=========================公共属性定义======================

        /// <summary>
        /// 配置文件路径
        /// </summary>
        public string InitFilePath
        {
            get { return _initFilePath; }
            set { _initFilePath = value; }
        }

        /// <summary>
        /// 配置文件存储数据字典
        /// </summary>
        public Dictionary<string, Dictionary<string, string>> InitStorage
        {
            get { return _initStorage; }
            // Setting null makes the next Get reload the file, or start empty if there is no file;
            // setting a dictionary replaces the store without reading the file.
            set { _initStorage = value; }
        }

        /// <summary>
        /// 指定的配置文件是否存在
        /// </summary>
        public bool ExistInitFile
        {
            get
            {
                // Get uses this to choose between reading the file and starting an empty store.
                if (string.IsNullOrEmpty(InitFilePath)) return false;
                return System.IO.File.Exists(InitFilePath);
            }
        }

        /// <summary>
        /// 是否序列化
        /// </summary>
        public bool Binary
        {
            // Picks the format for both reading and writing; a file must be read with the value it
            // was saved with, because neither the text parser nor ReadBinary detects the other
            // format.
            get { return _binary; }
            set { _binary = value; }
        }

        /// <summary>
        /// 索引器
        /// </summary>
        /// <param name="sectionName">节名</param>
        /// <returns>字典</returns>
        public Dictionary<string, string> this[string sectionName]
        {
            get { return Get(sectionName); }
            set
            {
                // Assigning null removes the section, and nothing happens if the section is
                // absent. Any other value replaces or adds the whole section dictionary. Get
                // first reads the file or creates the storage, as the two-key indexer does.
                Get(sectionName);
                if (value != null) InitStorage[sectionName] = value;
                else if (Get(sectionName) != null) Remove(sectionName);
            }
        }

        /// <summary>
        /// 二维索引器
        /// </summary>
        /// <param name="sectionName">节名</param>
        /// <param name="itemName">项名</param>
        /// <returns>项值</returns>
        public string this[string sectionName, string itemName]
        {
            get { return Get(sectionName, itemName); }
            set
            {
                // Null deletes the item only when it exists, so clearing a missing item does
                // nothing. Otherwise an absent item is added, with its section created if needed,
                // and a present item is overwritten.
                if (value == null)
                {
                    if (Get(sectionName, itemName) != null) Remove(sectionName, itemName);
                }
                else if (Get(sectionName, itemName) == null) Add(sectionName, itemName, value);
                else Modify(sectionName, itemName, value);
            }
        }

        /// <summary>
        /// 编码格式
        /// </summary>
        public System.Text.Encoding Encoding
        {
            get { return _encoding; }
            set { _encoding = value; }
        }
        #endregion
        #region Public Methods
        //=========================公共方法定义======================


        /// <summary>
        /// 读配置文件数据
        /// </summary>
        /// <returns>字典存储</returns>
        public Dictionary<string, Dictionary<string, string>> ReadInitFile()
        {
            // The file's contents replace the whole store, so unsaved edits are lost; a missing
            // file throws from ReadInitFileS and leaves the old store in place.
            InitStorage = ReadInitFileS(InitFilePath, this.Encoding, this.Binary);
            return InitStorage;
        }

        public Dictionary<string, Dictionary<string, string>> ReadInitFile(string fileName)
        {
            // The path changes before the read, so it stays changed even if the read throws.
            InitFilePath = fileName;
            return ReadInitFile();
        }

        public static Dictionary<string, Dictionary<string, string>> ReadInitFileS(string fileName, Encoding encoding, bool isBinary)
        {
            // A null or empty name also fails here, since File.Exists returns false for it.
            if (!System.IO.File.Exists(fileName))
                throw new Exception("指定配置文件不存在");
            Dictionary<string, Dictionary<string, string>> iStorage;
            if (isBinary)
            {
                System.IO.FileStream fs = null;
                try
                {
                    fs = new System.IO.FileStream(fileName, System.IO.FileMode.Open, System.IO.FileAccess.Read, System.IO.FileShare.None);
                    // A file saved from a null store starts with -1 and comes back as null.
                    iStorage = ReadBinary(fs);
                }
                catch
                {
                    // Errors pass on unchanged; the finally block only makes sure the stream is
                    // closed.
                    throw;
                }
                finally
                {
                    if (fs != null) fs.Close();
                }
            }
            else
            {
                iStorage = new Dictionary<string, Dictionary<string, string>>();
                //使用File类直接读 2014-10-22
                string[] fContent = System.IO.File.ReadAllLines(fileName, encoding);
                // The current section stays null until the first header, so an item line before
                // any header is rejected below.
                Dictionary<string, string> section = null;

                //解析数据
                for (int i = 0; i < fContent.Length; i++)
                {
                    string s = fContent[i];

                    //读配置节
                    if (!string.IsNullOrEmpty(s.Trim()))
                    {
                        //判断是否是配置节
                        // Only a line that starts with '[' is a header, so an item value such as
                        // "a[1]" stays an item.
                        if (s.TrimStart().StartsWith("[") && s.Contains("]"))
                        {
                            // The name runs from after the first '[' to the first ']': for
                            // "[Ships]", si is 1 and len is 6 - 1 = 5, giving "Ships".
                            int si = s.IndexOf('[') + 1;
                            int len = s.IndexOf(']') - si;
                            // An empty header such as "[]" is skipped, so the items under it go
                            // into the previous section.
                            if (len <= 0) continue;

                            //配置节
                            string sName = s.Substring(si, len);

                            section = new Dictionary<string, string>();
                            // Dictionary.Add throws on a repeated section name, so a file with two
                            // headers of the same name cannot be read.
                            iStorage.Add(sName, section);
                        }

                        //读配置项
                        if (s.Contains("="))
                        {
                            if (section == null)
                                throw new Exception("该配置文件格式不正确");

                            // A line starting with '=' has no name and is ignored, as is any line
                            // that is neither a header nor contains '='.
                            if (s.IndexOf('=') != 0)
                            {
                                // The split is at the first '=' and nothing is trimmed: " speed =
                                // 3=4" gives the name " speed " and the value " 3=4".
                                int ei = s.IndexOf('=');
                                string itemName = s.Substring(0, ei);

                                //防止字典中已经包含该项
                                if (!section.ContainsKey(itemName))
                                {
                                    // Only the first of several items with the same name is kept;
                                    // later ones are dropped without error.
                                    string itemValue = s.Substring(ei + 1);
                                    section.Add(itemName, itemValue);
                                }
                            }
                        }
                    }
                }

            }
            return iStorage;
        }


        /// <summary>
        /// 把字典的数据保存到配置文件
        /// </summary>
        /// <returns>是否成功</returns>
        public bool SaveInitFile()
        {
            // Writes the whole in-memory store. If Get was never called the store is null, which
            // binary mode writes as -1 and text mode refuses by returning false.
            return SaveInitFileS(InitStorage, this.InitFilePath, this.Encoding, this.Binary);
        }

        public bool SaveInitFile(Dictionary<string, Dictionary<string, string>> dict)
        {
            // The given dictionary becomes the store itself, so later edits through this object
            // change it too.
            InitStorage = dict;
            return SaveInitFile();
        }


        public static bool SaveInitFileS(Dictionary<string, Dictionary<string, string>> dict,
            string fileName, Encoding encoding, bool isBinary)
        {
            // A missing path throws instead of returning false; only failures while writing come
            // back as false.
            if (string.IsNullOrEmpty(fileName)) throw new Exception("InitFilePath属性不能为空");

            if (isBinary)
            {
                System.IO.FileStream fs = null;
                try
                {
                    // FileMode.Create empties an existing file before WriteBinary runs.
                    fs = new System.IO.FileStream(fileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.None);
                    WriteBinary(fs, dict);
                    return true;
                }
                catch
                {
                    return false;
                }
                finally
                {
                    if (fs != null) fs.Close();
                }
            }
            else
            {
                // Text cannot hold a missing store, as the binary form's -1 does.
                if (dict == null) return false;
                System.Text.StringBuilder content = new System.Text.StringBuilder();

                //配置节
                foreach (string section in dict.Keys)
                {
                    // Sections are separated by one blank line, with none before the first:
                    // section A holding x=1 followed by an empty B becomes
                    // "[A]\r\nx=1\r\n\r\n[B]\r\n".
                    if (content.Length == 0)
                        content.Append("[" + section + "]" + crlf);
                    else
                        content.Append(crlf + "[" + section + "]" + crlf);
                    Dictionary<string, string> itemInfo = dict[section];

                    // A null value is written as nothing after '=', which reads back as an empty
                    // string rather than null.
                    foreach (string itemName in itemInfo.Keys)
                        content.Append(itemName + "=" + itemInfo[itemName] + crlf);
                }
                try
                {
                    // The text is written in the object's Encoding, which has to match the one
                    // used to read it back.
                    System.IO.File.WriteAllText(fileName, content.ToString(), encoding);
                    return true;
                }
                catch
                {
                    return false;
                }
            }
        }

        /// <summary>
        /// 添加某个配置节
        /// </summary>
        /// <param name="sectionName">配置节</param>
        /// <returns>配置节下各配置字典</returns>
        public Dictionary<string, string> Add(string sectionName)
        {
            // Get loads or creates the store first, so InitStorage is not null at the Add below.
            if (Get(sectionName) != null)
                throw new Exception("该配置节已存在");

            Dictionary<string, string> item = new Dictionary<string, string>();
            InitStorage.Add(sectionName, item);
            return item;
        }


        /// <summary>
        /// 向某个配置节中添加配置项
        /// </summary>
        /// <param name="sectionName">配置节</param>
        /// <param name="itemName">配置项</param>
        /// <param name="initStr">配置项值</param>
        public void Add(string sectionName, string itemName, string initStr)
        {
            // A missing section is created first, so this only fails when the item name is already
            // present, or when the file cannot be read.
            Dictionary<string, string> item = Get(sectionName);
            if (item == null) item = Add(sectionName);
            if (Get(sectionName, itemName) != null) throw new Exception("该配置项已存在");
            item.Add(itemName, initStr);
        }

        /// <summary>
        /// 移去某个配置节
        /// </summary>
        /// <param name="sectionName">配置节</param>
        public void Remove(string sectionName)
        {
            // A missing section is an error here, unlike a missing item in Remove with two
            // arguments.
            if (Get(sectionName) == null)
                throw new Exception("该配置节不存在");
            InitStorage.Remove(sectionName);
        }

        public void Remove(string sectionName, string itemName)
        {
            // A missing section throws, but a missing item in an existing section is ignored,
            // since Dictionary.Remove just returns false.
            var section = Get(sectionName);
            if (section == null)
                throw new Exception("该配置项不存在");
            section.Remove(itemName);
        }

        public void Clear()
        {
            // The store becomes empty, not null, so the next Get does not reload the file and a
            // following save writes an empty store over it.
            InitStorage = new Dictionary<string, Dictionary<string, string>>();
        }

        /// <summary>
        /// 修改某个配置节内容
        /// </summary>
        /// <param name="sectionName">配置节</param>
        /// <param name="dict">配置字典</param>
        public void Modify(string sectionName, Dictionary<string, string> dict)
        {
            //判断是否存在
            if (Get(sectionName) == null)
                throw new Exception("该配置节不存在！");

            // The dictionary is stored as given, null included; binary form saves a null section
            // as -1.
            InitStorage[sectionName] = dict;
        }

        public void Modify(string sectionName, string itemName, string initStr)
        {
            Dictionary<string, string> item = Get(sectionName);
            if (item == null)
                throw new Exception("该配置节不存在");

            // The dictionary indexer adds the item when it is absent, so only the section has to
            // exist.
            item[itemName] = initStr;
        }

        /// <summary>
        /// 获得某个配置节的内容
        /// </summary>
        /// <param name="sectionName">配置节名</param>
        /// <returns>配置节下各配置字典</returns>
        public Dictionary<string, string> Get(string sectionName)
        {
            if (InitStorage == null)
            {
                // A file that cannot be read throws here, and the storage stays unloaded, so a
                // later save does not replace the file with an empty store.
                if (ExistInitFile) ReadInitFile();
                else InitStorage = new Dictionary<string, Dictionary<string, string>>();
            }
            // A null section name makes ContainsKey throw ArgumentNullException.
            if (InitStorage.ContainsKey(sectionName))
                return InitStorage[sectionName];
            else return null;
        }


        /// <summary>
        /// 获得配置项的值
        /// </summary>
        /// <param name="sectionName">配置节名</param>
        /// <param name="itemName">配置项名</param>
        /// <returns>配置项值</returns>
        public string Get(string sectionName, string itemName)
        {
            Dictionary<string, string> section = Get(sectionName);
            // Null stands for an absent section, an absent item and a null value read from a
            // binary file alike.
            if (section == null) return null;
            if (section.ContainsKey(itemName))
                return section[itemName];
            return null;
        }
        #endregion
        #region Private Methods

        //以二进制方式读取配置字典
        private static Dictionary<string, Dictionary<string, string>> ReadBinary(System.IO.Stream stream)
        {
            // The reader is not disposed, so the caller keeps the job of closing the stream; the
            // fields are read in the order WriteBinary writes them.
            System.IO.BinaryReader reader = new System.IO.BinaryReader(stream, System.Text.Encoding.UTF8);
            int sectionCount = reader.ReadInt32();
            // -1 marks a store that was saved as null.
            if (sectionCount < 0) return null;

            Dictionary<string, Dictionary<string, string>> iStorage = new Dictionary<string, Dictionary<string, string>>();
            for (int i = 0; i < sectionCount; i++)
            {
                string sName = reader.ReadString();
                int itemCount = reader.ReadInt32();
                Dictionary<string, string> section = null;
                // An item count of -1 marks a null section, which is stored as null under its
                // name.
                if (itemCount >= 0)
                {
                    section = new Dictionary<string, string>();
                    for (int j = 0; j < itemCount; j++)
                    {
                        string itemName = reader.ReadString();
                        // A false flag marks a null value, so null values survive a binary round
                        // trip, unlike in the text form.
                        string itemValue = reader.ReadBoolean() ? reader.ReadString() : null;
                        section[itemName] = itemValue;
                    }
                }
                // The indexer is used rather than Add, so a repeated section name overwrites the
                // earlier one.
                iStorage[sName] = section;
            }
            return iStorage;
        }

        //以二进制方式写入配置字典
        private static void WriteBinary(System.IO.Stream stream, Dictionary<string, Dictionary<string, string>> dict)
        {
            // Strings are UTF-8 with a length prefix: a store with section "A" holding k=v is
            // written as 1, "A", 1, "k", true, "v".
            System.IO.BinaryWriter writer = new System.IO.BinaryWriter(stream, System.Text.Encoding.UTF8);
            if (dict == null)
            {
                writer.Write(-1);
                // Flush is needed because the writer is never disposed; the caller closes the
                // stream.
                writer.Flush();
                return;
            }

            writer.Write(dict.Count);
            foreach (KeyValuePair<string, Dictionary<string, string>> section in dict)
            {
                writer.Write(section.Key);
                if (section.Value == null)
                {
                    // A null section keeps its name but writes -1 in place of a count, and no
                    // items.
                    writer.Write(-1);
                    continue;
                }
                writer.Write(section.Value.Count);
                foreach (KeyValuePair<string, string> item in section.Value)
                {
                    writer.Write(item.Key);
                    // The flag before each value lets ReadBinary tell a null value from an empty
                    // string.
                    writer.Write(item.Value != null);
                    if (item.Value != null) writer.Write(item.Value);
                }
            }
            writer.Flush();
        }
        #endregion
    }
}
