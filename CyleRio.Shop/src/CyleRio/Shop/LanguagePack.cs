using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using CyleRio.Library;

namespace CyleRio.Shop
{
    /// <summary>
    /// 语言包: the packs (one XML file a language, one element a key) cached per language.
    /// </summary>
    public static class LanguagePack
    {
        private static readonly Dictionary<string, Dictionary<string, string>> Packs = new Dictionary<string, Dictionary<string, string>>(StringComparer.OrdinalIgnoreCase);

        /// <summary>
        /// The value of a key (case ignored) in a language's pack, "" when it has none.
        /// </summary>
        public static string GetValue(string language, string key)
        {
            Dictionary<string, string> pack;
            lock (Packs)
            {
                if (!Packs.TryGetValue(language ?? "", out pack))
                    pack = Packs[language ?? ""] = Load(language ?? "");
            }
            string value;
            return pack.TryGetValue(key, out value) ? value : "";
        }

        /// <summary>
        /// Reloads a language's pack from its file.
        /// </summary>
        public static void UpdateLanguage(string language)
        {
            lock (Packs)
                Packs[language ?? ""] = Load(language ?? "");
        }

        private static Dictionary<string, string> Load(string language)
        {
            Dictionary<string, string> pack = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            string file = Common.GetMapPath(NativeRuntime.NativeLoader.DecodeString("fgAvAGMAbwBuAGYAaQBnAC8ATABhAG4AZwB1AGEAZwBlAC8A") + language + NativeRuntime.NativeLoader.DecodeString("LgB4AG0AbAA="));
            if (File.Exists(file))
            {
                XmlDocument document = new XmlDocument();
                document.XmlResolver = null;
                document.Load(file);
                foreach (XmlNode node in document.DocumentElement.ChildNodes)
                {
                    if (node.NodeType == XmlNodeType.Element)
                        pack[node.Name] = node.InnerText;
                }
            }
            return pack;
        }
    }
}
