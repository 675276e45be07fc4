using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Raldatro.XMLSystem.rf.model;

namespace Raldatro.XMLSystem
{
    /// <summary>
    /// Reads the site's settings, language and menu files from the XMLcfg folder: the site root's
    /// XMLcfg (AppDomain base folder), or the folder that the RALDATRO_XMLCFG environment
    /// variable names. Each file is read once.
    ///   config.xml        &lt;config&gt;&lt;add key="..." value="..."/&gt;&lt;/config&gt;
    ///   lang/{language}.xml &lt;lang&gt;&lt;add key="..." value="..."/&gt;&lt;/lang&gt;
    ///   menu.xml          &lt;menus&gt;&lt;menu key="..."&gt;&lt;item title="..." href="..."/&gt;&lt;/menu&gt;&lt;/menus&gt;
    /// </summary>
    public static class XMLAPI
    {
        /// <summary>The language used when none is given or its file does not exist.</summary>
        private const string DefaultLanguage = "cn";

        private static readonly ConcurrentDictionary<string, Dictionary<string, string>> Files =
            new ConcurrentDictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        private static string Folder
        {
            get
            {
                string folder = Environment.GetEnvironmentVariable("RALDATRO_XMLCFG");
                return string.IsNullOrEmpty(folder) ? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "XMLcfg") : folder;
            }
        }

        /// <summary>
        /// The setting under key, or null when there is none.
        /// </summary>
        public static string confings(string key)
        {
            string value;
            return key != null && Load("config.xml").TryGetValue(key, out value) ? value : null;
        }

        /// <summary>
        /// The text of key in the language; the key itself when it has no text.
        /// </summary>
        public static string langs(string language, string key)
        {
            return Lang.getHashByKey(language, key, false);
        }

        public static class Lang
        {
            /// <summary>
            /// The text of key in the language (the default language when the language has no
            /// file); the key itself when it has no text. htmlEncode encodes the text for HTML.
            /// </summary>
            public static string getHashByKey(string language, string key, bool htmlEncode)
            {
                if (key == null) return null;
                string value;
                if (!LoadLanguage(language).TryGetValue(key, out value))
                {
                    value = key;
                }
                return htmlEncode ? WebUtility.HtmlEncode(value) : value;
            }

            private static Dictionary<string, string> LoadLanguage(string language)
            {
                if (string.IsNullOrEmpty(language) || !Regex.IsMatch(language, "^[A-Za-z_-]+$")
                    || !File.Exists(Path.Combine(Folder, "lang", language + ".xml")))
                {
                    language = DefaultLanguage;
                }
                return Load(Path.Combine("lang", language + ".xml"));
            }
        }

        public static class Menu
        {
            private static readonly ConcurrentDictionary<string, List<MenuItem>> Menus =
                new ConcurrentDictionary<string, List<MenuItem>>();

            /// <summary>
            /// The items of the menu under key, in file order; empty when there is no such menu.
            /// </summary>
            public static List<MenuItem> getHashByKey(string key)
            {
                return Menus.GetOrAdd(key, k =>
                {
                    string path = Path.Combine(Folder, "menu.xml");
                    if (!File.Exists(path)) return new List<MenuItem>();
                    var menu = XDocument.Load(path).Root.Elements("menu").FirstOrDefault(m => (string)m.Attribute("key") == k);
                    if (menu == null) return new List<MenuItem>();
                    return menu.Elements("item")
                        .Select(i => new MenuItem { title = (string)i.Attribute("title"), href = (string)i.Attribute("href") })
                        .ToList();
                });
            }
        }

        private static Dictionary<string, string> Load(string name)
        {
            string path = Path.Combine(Folder, name);
            return Files.GetOrAdd(path, p =>
            {
                var values = new Dictionary<string, string>();
                if (!File.Exists(p)) return values;
                foreach (var add in XDocument.Load(p).Root.Elements("add"))
                {
                    string key = (string)add.Attribute("key");
                    if (key != null) values[key] = (string)add.Attribute("value") ?? "";
                }
                return values;
            });
        }
    }
}
