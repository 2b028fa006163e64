/*
 * Each public field is both a setting and its XML element. Reflection over GetFields reads the
 * values in the constructor and writes every field in Dispose, so any new public field becomes a
 * stored setting with no other code. A missing file or element leaves the initializer's value.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;

namespace SeeDeR
{
    // The settings of the last run: loaded when created, saved on Dispose, one element a field
    // in SeeDeR/settings.xml in the user's application-data folder. The defaults are the
    // designer's values.
    public class SeeDeRSettings : IDisposable
    {
        public uint m_centerFreq = 0;
        public uint m_tuningFreq = 0;
        public uint m_volume = 10;
        public uint m_sampleRate = 2400000;
        public bool m_useAGC = true;
        public int m_gain = 4;
        public EnumDecodeMode m_decodeMode = EnumDecodeMode.NONE;
        public string m_visualizationQuality = "Medium";
        public uint m_historyBufferSize = 32;
        public uint m_ax25BaudRate = 1200;
        public string m_ax25Modulation = "2FSK";
        public uint m_ax25TrainingBits = 64;
        public string m_satelliteName = "";
        public string m_groundStation = "";
        public bool m_enableDopplerCorrection = true;
        public string m_bookmarks = "";

        private static string FileName
        {
            // Computed on each use. The folder is created only when saving.
            get { return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData), "SeeDeR", "settings.xml"); }
        }

        public SeeDeRSettings()
        {
            if (!File.Exists(FileName))
                return;
            XElement root = XElement.Load(FileName);
            foreach (FieldInfo field in GetType().GetFields())
            {
                XElement element = root.Element(field.Name);
                // An element missing from the file leaves that field at its initializer value.
                if (element == null)
                    continue;
                // Enums need Enum.Parse on the name that Dispose wrote. Convert.ChangeType handles
                // the uint, int, bool and string fields, e.g. "True" for m_useAGC. A malformed
                // value throws out of the constructor, leaving later fields unread.
                if (field.FieldType.IsEnum)
                    field.SetValue(this, Enum.Parse(field.FieldType, element.Value));
                else
                    field.SetValue(this, Convert.ChangeType(element.Value, field.FieldType, CultureInfo.InvariantCulture));
            }
        }

        public void Dispose()
        {
            XElement root = new XElement("SeeDeRSettings");
            foreach (FieldInfo field in GetType().GetFields())
                root.Add(new XElement(field.Name, Convert.ToString(field.GetValue(this), CultureInfo.InvariantCulture)));
            // CreateDirectory does nothing when the folder already exists.
            Directory.CreateDirectory(Path.GetDirectoryName(FileName));
            root.Save(FileName);
        }
    }
}
