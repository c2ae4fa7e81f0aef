// Stand-in for the Android platform: Context, Intent, shared preferences (files in the device's data folder),
// and Resources (the app's Resource class and the XML embedded in the app assembly).
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Xml.Linq;
using Android.Content.Res;

namespace Android.Content
{
    public abstract class Context : Java.Lang.Object
    {
        public const string LayoutInflaterService = "layout_inflater";

        /// <summary>The application (device state) this context belongs to.</summary>
        public Android.App.Application Application { get; internal set; }

        public Resources Resources
        {
            get { return Application.AppResources; }
        }

        public string PackageName
        {
            get { return Application.AppPackageName; }
        }

        public ISharedPreferences GetSharedPreferences(string Name, FileCreationMode Mode)
        {
            return Application.GetPreferences(Name);
        }

        public Java.Lang.Object GetSystemService(string Name)
        {
            // Every name but the layout inflater gives null here, while Android returns its system
            // service for each known name, such as the connectivity service.
            if (Name == LayoutInflaterService)
            {
                return new Android.Views.LayoutInflater(this);
            }
            return null;
        }

        public virtual void StartActivity(Intent oIntent)
        {
            Application.StartActivity(oIntent);
        }

        public void StartActivity(Type ActivityType)
        {
            StartActivity(new Intent(this, ActivityType));
        }
    }

    public class Intent : Java.Lang.Object
    {
        public const string ActionView = "android.intent.action.VIEW";

        private readonly Dictionary<string, object> Extras = new Dictionary<string, object>();

        public Type ComponentType { get; }
        public string Action { get; }
        public Android.Net.Uri Data { get; }

        public Intent(Context PackageContext, Type ComponentType)
        {
            this.ComponentType = ComponentType;
        }

        public Intent(string Action, Android.Net.Uri Data)
        {
            this.Action = Action;
            this.Data = Data;
        }

        public Intent PutExtra(string Name, string Value)
        {
            Extras[Name] = Value;
            return this;
        }

        public Intent PutExtra(string Name, int Value)
        {
            Extras[Name] = Value;
            return this;
        }

        public string GetStringExtra(string Name)
        {
            object oValue;
            return Extras.TryGetValue(Name, out oValue) ? oValue as string : null;
        }

        public int GetIntExtra(string Name, int DefaultValue)
        {
            object oValue;
            return Extras.TryGetValue(Name, out oValue) && oValue is int ? (int)oValue : DefaultValue;
        }
    }

    public enum FileCreationMode
    {
        Private = 0
    }

    public interface ISharedPreferences
    {
        string GetString(string Key, string DefValue);
        ISharedPreferencesEditor Edit();
    }

    public interface ISharedPreferencesEditor
    {
        ISharedPreferencesEditor Clear();
        ISharedPreferencesEditor PutString(string Key, string Value);
        bool Commit();
    }

    /// <summary>
    /// One preferences file, kept as DATA/shared_prefs/NAME.xml in the Android format
    /// (&lt;map&gt;&lt;string name="key"&gt;value&lt;/string&gt;&lt;/map&gt;).
    /// </summary>
    internal class SharedPreferencesFile : ISharedPreferences
    {
        private readonly string FilePath;
        private readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public SharedPreferencesFile(string FilePath)
        {
            this.FilePath = FilePath;
            if (File.Exists(FilePath))
            {
                foreach (XElement oElement in XDocument.Load(FilePath).Root.Elements("string"))
                {
                    Values[(string)oElement.Attribute("name")] = oElement.Value;
                }
            }
        }

        public string GetString(string Key, string DefValue)
        {
            lock (Values)
            {
                string oValue;
                return Values.TryGetValue(Key, out oValue) ? oValue : DefValue;
            }
        }

        public ISharedPreferencesEditor Edit()
        {
            return new Editor(this);
        }

        private void Apply(bool Clear, Dictionary<string, string> Changes)
        {
            lock (Values)
            {
                if (Clear)
                {
                    Values.Clear();
                }
                foreach (KeyValuePair<string, string> oPair in Changes)
                {
                    // A null value is kept under its key here: it reads back as null until the
                    // file is reloaded, then as an empty string. Android's putString with null
                    // removes the key instead.
                    Values[oPair.Key] = oPair.Value;
                }
                Directory.CreateDirectory(Path.GetDirectoryName(FilePath));
                new XDocument(new XElement("map", Values.Select(o => new XElement("string", new XAttribute("name", o.Key), o.Value)))).Save(FilePath);
            }
        }

        private class Editor : ISharedPreferencesEditor
        {
            private readonly SharedPreferencesFile Owner;
            private readonly Dictionary<string, string> Changes = new Dictionary<string, string>();
            private bool ClearAll;

            public Editor(SharedPreferencesFile Owner)
            {
                this.Owner = Owner;
            }

            public ISharedPreferencesEditor Clear()
            {
                ClearAll = true;
                return this;
            }

            public ISharedPreferencesEditor PutString(string Key, string Value)
            {
                Changes[Key] = Value;
                return this;
            }

            public bool Commit()
            {
                Owner.Apply(ClearAll, Changes);
                ClearAll = false;
                Changes.Clear();
                // Always true here, and a failed write throws from Apply instead, while Android's
                // commit returns false when the write fails.
                return true;
            }
        }
    }

    public class DialogClickEventArgs : EventArgs
    {
    }

    public class ActivityNotFoundException : System.Exception
    {
        public ActivityNotFoundException(string Message) : base(Message)
        {
        }
    }
}

namespace Android.Content.PM
{
    public enum LaunchMode
    {
        SingleTask = 2
    }
}

namespace Android.Content.Res
{
    public class Configuration
    {
        public Java.Util.Locale Locale { get; private set; } = new Java.Util.Locale("en", "US");

        public void SetLocale(Java.Util.Locale Locale)
        {
            this.Locale = Locale;
        }
    }

    /// <summary>
    /// The app's resources: names and ids from its Resource class, files embedded in its assembly.
    /// </summary>
    public class Resources
    {
        private readonly Assembly AppAssembly;
        private readonly Dictionary<string, Dictionary<string, int>> IdsByKind = new Dictionary<string, Dictionary<string, int>>();
        private readonly Dictionary<int, string> NamesById = new Dictionary<int, string>();
        private readonly Dictionary<string, Dictionary<string, string>> StringsByFolder = new Dictionary<string, Dictionary<string, string>>();

        public Configuration Configuration { get; private set; } = new Configuration();
        public Android.Util.DisplayMetrics DisplayMetrics { get; } = new Android.Util.DisplayMetrics();

        public Resources(Assembly AppAssembly)
        {
            this.AppAssembly = AppAssembly;
            Type oResourceType = AppAssembly.GetTypes().First(o => o.Name == "Resource" && !o.IsNested);
            foreach (Type oKind in oResourceType.GetNestedTypes())
            {
                Dictionary<string, int> oIds = new Dictionary<string, int>();
                foreach (FieldInfo oField in oKind.GetFields(BindingFlags.Public | BindingFlags.Static))
                {
                    if (oField.FieldType == typeof(int))
                    {
                        int oId = (int)oField.GetValue(null);
                        oIds[oField.Name] = oId;
                        if (!NamesById.ContainsKey(oId))
                        {
                            NamesById[oId] = oField.Name;
                        }
                    }
                }
                IdsByKind[oKind.Name.ToLowerInvariant()] = oIds;
            }
        }

        public void UpdateConfiguration(Configuration Config, Android.Util.DisplayMetrics Metrics)
        {
            // Metrics is ignored here, while Android applies the given display metrics as well.
            Configuration = Config;
        }

        public string GetText(int Id)
        {
            string oName = GetResourceEntryName(Id);
            string oText;
            // Only the language "in" has its own folder here. Android picks among all qualified
            // values folders by the full locale and other configuration qualifiers.
            if (Configuration.Locale != null && Configuration.Locale.Language == "in" && GetStrings("values-in").TryGetValue(oName, out oText))
            {
                return oText;
            }
            if (GetStrings("values").TryGetValue(oName, out oText))
            {
                return oText;
            }
            throw new NotFoundException("String resource " + oName + " not found");
        }

        /// <summary>The resource name of an id (from the app's Resource class).</summary>
        public string GetResourceEntryName(int Id)
        {
            string oName;
            if (!NamesById.TryGetValue(Id, out oName))
            {
                throw new NotFoundException("Resource ID #0x" + Id.ToString("x"));
            }
            return oName;
        }

        /// <summary>The id of a resource name of one kind ("id", "string", "layout", ...); 0 when absent.</summary>
        public int GetIdentifier(string Name, string DefType, string DefPackage)
        {
            Dictionary<string, int> oIds;
            int oId;
            // Name is looked up only as a bare entry name and DefPackage is ignored here, while
            // Android also accepts a qualified "package:type/entry" name.
            if (IdsByKind.TryGetValue(DefType.ToLowerInvariant(), out oIds) && oIds.TryGetValue(Name, out oId))
            {
                return oId;
            }
            return 0;
        }

        /// <summary>"@+id/X", "@id/X", "@menu/X", "@layout/X" to the id of X of that kind in the app's Resource class.</summary>
        internal int ResolveReference(string Reference, string Kind)
        {
            string oName = Reference.Substring(Reference.IndexOf('/') + 1);
            int oId = GetIdentifier(oName, Kind, null);
            if (oId == 0)
            {
                throw new NotFoundException("Resource." + Kind + " has no " + oName);
            }
            return oId;
        }

        /// <summary>Reads "@string/X" or a literal text from a resource XML attribute.</summary>
        internal string ResolveText(string Value)
        {
            if (Value != null && Value.StartsWith("@string/"))
            {
                return GetText(ResolveReference(Value, "string"));
            }
            return Value;
        }

        internal Stream OpenAsset(string LogicalName)
        {
            return AppAssembly.GetManifestResourceStream(LogicalName);
        }

        internal XDocument LoadXml(string LogicalName)
        {
            using (Stream oStream = OpenAsset(LogicalName))
            {
                if (oStream == null)
                {
                    throw new NotFoundException("Resource file " + LogicalName + " not found");
                }
                return XDocument.Load(oStream);
            }
        }

        private Dictionary<string, string> GetStrings(string Folder)
        {
            lock (StringsByFolder)
            {
                Dictionary<string, string> oStrings;
                if (!StringsByFolder.TryGetValue(Folder, out oStrings))
                {
                    oStrings = new Dictionary<string, string>();
                    using (Stream oStream = OpenAsset("Resources/" + Folder + "/Strings.xml"))
                    {
                        if (oStream != null)
                        {
                            foreach (XElement oElement in XDocument.Load(oStream).Root.Elements("string"))
                            {
                                oStrings[(string)oElement.Attribute("name")] = oElement.Value;
                            }
                        }
                    }
                    StringsByFolder[Folder] = oStrings;
                }
                return oStrings;
            }
        }

        public class NotFoundException : System.Exception
        {
            public NotFoundException(string Message) : base(Message)
            {
            }
        }
    }
}
