/*
 * Defines custom System.Configuration sections for commands, databases and paths, each holding a
 * keyed collection of elements read from the application configuration file. A section is obtained
 * through its GetConfig method and must then be stored on the ConfigurationParams singleton,
 * because the static lookup methods read only from ConfigurationParams.Instance and never from
 * ConfigurationManager directly. Lookups scan a collection in order, match names without regard to
 * case, and throw a CONFIGURATION PridalinException when the section is unset or nothing matches.
 * Raw string attributes such as timeouts and flags are turned into typed values by the shared
 * valueBool and valueInt helpers, with fallbacks for missing or unusable text.
 */
using System;
using System.Configuration;


namespace LanvoRo {
   /// <summary>
   /// Base for the three sections: it lets an xmlns attribute on the section element pass, and
   /// offers the text-to-bool and text-to-int helpers that the elements use for raw string
   /// attributes.
   /// </summary>
   public class CustomConfigurationSection : ConfigurationSection
   {
      protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
      {
         base.DeserializeElement(reader, serializeCollectionKey);
      }

      protected override void DeserializeSection(System.Xml.XmlReader reader) {
         base.DeserializeSection(reader);
      }

      /// <summary>
      /// Returning true marks the attribute as handled. The name test ignores case, so XMLNS passes
      /// too, while every other unknown attribute goes to the base, which by default rejects it
      /// with a configuration error.
      /// </summary>
      protected override bool OnDeserializeUnrecognizedAttribute(string name, string value) {
         if (string.Compare(name, "xmlns", true) == 0) return true;
         else return base.OnDeserializeUnrecognizedAttribute(name, value);
      }

      /// <summary>
      /// Upper-cases the text before matching, so "1", "true", "True" and "vrai" give true; null,
      /// empty and anything else, such as "yes" or "0", give false.
      /// </summary>
      public static bool valueBool(string val) {
         bool r = false;
         if (val != null) {
            switch (val.ToUpper()) {
               case "1":
               case "TRUE":
               case "VRAI":
                  r = true;
                  break;
            }
         }
         return r;
      }

      public static int valueInt(string val, int defaultValue) {
         int r = defaultValue;
         if (val != null) {
            // TryParse sets r to 0 when it fails, so the default is put back: with default 30,
            // "abc" gives 30, "45" gives 45 and null gives 30. Zero and negative numbers come back
            // as parsed, leaving range checks to callers.
            if (!int.TryParse(val, out r)) r = defaultValue;
         }
         return r;
      }
   }



   /// <summary>
   /// Section holding the required allowall flag and the ConfigCommands collection.
   /// </summary>
   public class PridalinConfigurationSection_Commands : CustomConfigurationSection
   {
      public static PridalinConfigurationSection_Commands GetConfig(string sectionName) {
         // The as cast yields null when the section is absent or is of another type.
         return ConfigurationManager.GetSection(sectionName) as PridalinConfigurationSection_Commands;

      }
      // ****************** COMMANDS *******************
      [ConfigurationProperty("allowall", IsRequired = true)]
      string allowall_private {
         // Typed as string rather than bool, so the attribute text reaches valueBool and
         // unrecognised text reads as false instead of failing conversion.
         get { return (string)this["allowall"]; }
      }
      public bool allowall {
         get { return CustomConfigurationSection.valueBool(allowall_private); }
      }
      [ConfigurationProperty("ConfigCommands")]
      public CommandConfigurationCollection configcommands {
         get { return ((CommandConfigurationCollection)(base["ConfigCommands"])); }
      }

      /// <summary>
      /// Reads ConfigurationParams.Instance.ConfigCommands, which must be assigned first. The name
      /// match ignores case and the first match wins. If the section is unset or no name matches,
      /// this throws a CONFIGURATION PridalinException with the name as extra.
      /// </summary>
      public static CommandConfiguration GetConfigByName(string name) {
         CommandConfiguration r = null;
         PridalinConfigurationSection_Commands cfg = ConfigurationParams.Instance.ConfigCommands;
         if (cfg != null) {
            for (int i = 0; i < cfg.configcommands.Count; i++) {
               if (string.Compare(cfg.configcommands[i].name, name, true) == 0) {
                  r = cfg.configcommands[i];
                  break;
               }
            }
         }
         if (r != null) return r;
         else throw new PridalinException(LanvoRoErrorTypesEnum.CONFIGURATION, "SRV_ERR_CONFIGURATION_MISSING", "Commands configuration missing", name);
      }

   }

   /// <summary>
   /// One ConfigCommand element; its name doubles as the collection key through GetElementKey.
   /// </summary>
   public class CommandConfiguration : ConfigurationElement
   {
      protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
      {
         base.DeserializeElement(reader, serializeCollectionKey);
      }
      [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
      public string name {
         get { return (string)this["name"]; }
      }
      [ConfigurationProperty("type", IsRequired = true)]
      public AisConfigurationCommandTypesEnum type {
         // The configuration system converts the type attribute text to the enum when the element
         // is loaded.
         get { return (AisConfigurationCommandTypesEnum)this["type"]; }
      }
      [ConfigurationProperty("description", IsRequired = false)]
      public string description {
         get { return (string)this["description"]; }
      }
   }

   /// <summary>
   /// Child entries appear as ConfigCommand elements inside ConfigCommands, and the base collection
   /// identifies each one by its name.
   /// </summary>
   [ConfigurationCollection(typeof(CommandConfiguration), AddItemName = "ConfigCommand")]
   public class CommandConfigurationCollection : ConfigurationElementCollection
   {
      public CommandConfiguration this[int index] {
         get { return (CommandConfiguration)BaseGet(index); }
         // Replaces by position: any element already at the index is removed first, then the new
         // one is inserted at that same index.
         set {
            if (BaseGet(index) != null) {
               BaseRemoveAt(index);
            }
            BaseAdd(index, value);
         }
      }

      /// <summary>
      /// Called by the base collection for each child element it reads; it gives an empty element
      /// that the XML then fills.
      /// </summary>
      protected override ConfigurationElement CreateNewElement() {
         return new CommandConfiguration();
      }

      protected override Object GetElementKey(ConfigurationElement element) {
         return ((CommandConfiguration)element).name;
      }
   }

   /// <summary>
   /// Section holding the ConfigDatabases collection, with lookups by default flag and by name.
   /// </summary>
   public class PridalinConfigurationSection_Databases : CustomConfigurationSection
   {
      public static PridalinConfigurationSection_Databases GetConfig(string sectionName) {
         return ConfigurationManager.GetSection(sectionName) as PridalinConfigurationSection_Databases;

      }
      // ****************** DATABASES *******************
      [ConfigurationProperty("ConfigDatabases")]
      public DatabaseConfigurationCollection configdatabases {
         get { return ((DatabaseConfigurationCollection)(base["ConfigDatabases"])); }
      }

      // retourne la config db de l'element is_default="true"
      public static DatabaseConfiguration GetDefaultConfig() {
         // Takes the first element in file order whose is_default reads true, so later flagged
         // elements are never returned. An unset section or no flagged element throws
         // CONFIGURATION with is_default as extra.
         DatabaseConfiguration r = null;
         PridalinConfigurationSection_Databases configSection = ConfigurationParams.Instance.ConfigDatabases;
         if (configSection != null) {
            for (int i = 0; i < configSection.configdatabases.Count; i++) {
               if (configSection.configdatabases[i].is_default) {
                  r = configSection.configdatabases[i];
                  break;
               }
            }
         }
         if (r != null) return r;
         else throw new PridalinException(LanvoRoErrorTypesEnum.CONFIGURATION, "SRV_ERR_CONFIGURATION_MISSING", "Databases default configuration missing", "is_default");
      }

      // config by name
      public static DatabaseConfiguration GetConfigByName(string name) {
         // Works like the command lookup: names match ignoring case, the first match wins, and an
         // unset section or no match throws CONFIGURATION with the name as extra.
         DatabaseConfiguration r = null;
         PridalinConfigurationSection_Databases configSection = ConfigurationParams.Instance.ConfigDatabases;
         if (configSection != null) {
            for (int i = 0; i < configSection.configdatabases.Count; i++) {
               if (string.Compare(configSection.configdatabases[i].name, name, true) == 0) {
                  r = configSection.configdatabases[i];
                  break;
               }
            }
         }
         if (r != null) return r;
         else throw new PridalinException(LanvoRoErrorTypesEnum.CONFIGURATION, "SRV_ERR_CONFIGURATION_MISSING", "Databases configuration missing", name);
      }
   }

   /// <summary>
   /// One ConfigDatabase element keyed by name; the two timeouts and the default flag are stored as
   /// raw text and typed by the properties below.
   /// </summary>
   public class DatabaseConfiguration : ConfigurationElement
   {
      protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
      {
         base.DeserializeElement(reader, serializeCollectionKey);
      }
      [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
      public string name {
         get { return (string)this["name"]; }
      }
      [ConfigurationProperty("description", IsRequired = false)]
      public string description {
         get { return (string)this["description"]; }
      }
      [ConfigurationProperty("connectionstring", IsRequired = true)]
      public string connectionstring {
         get { return (string)this["connectionstring"]; }
      }
      [ConfigurationProperty("connection_timeout", IsRequired = true)]
      string connection_timeout_private {
         get { return (string)this["connection_timeout"]; }
      }
      public int connection_timeout {
         get {
            // Unparseable text gives 30, and so does any value under 3: "2" and "x" give 30, "3"
            // gives 3, "60" gives 60.
            int r = CustomConfigurationSection.valueInt(connection_timeout_private, 30);
            if (r < 3) r = 30;
            return r;
         }
      }
      [ConfigurationProperty("type", IsRequired = true)]
      public LanvoRobaseTypesEnum type {
         get { return (LanvoRobaseTypesEnum)this["type"]; }
      }
      [ConfigurationProperty("query_timeout", IsRequired = true)]
      string query_timeout_private {
         get { return (string)this["query_timeout"]; }
      }
      public int query_timeout {
         get {
            // Same scheme with a floor of 1: "0" and "-4" give 30, "1" gives 1.
            int r = CustomConfigurationSection.valueInt(query_timeout_private, 30);
            if (r < 1) r = 30;
            return r;
         }
      }
      [ConfigurationProperty("is_default", IsRequired = false)]
      string is_default_private {
         get { return (string)this["is_default"]; }
      }
      /// <summary>
      /// Optional; absent text or anything valueBool does not accept reads as false, so only 1,
      /// true or vrai in any case mark the default database.
      /// </summary>
      public bool is_default {
         get {
            return CustomConfigurationSection.valueBool(is_default_private);
         }
      }
   }

   /// <summary>
   /// Child entries appear as ConfigDatabase elements, identified by name.
   /// </summary>
   [ConfigurationCollection(typeof(DatabaseConfiguration), AddItemName = "ConfigDatabase")]
   public class DatabaseConfigurationCollection : ConfigurationElementCollection
   {
      public DatabaseConfiguration this[int index] {
         get { return (DatabaseConfiguration)BaseGet(index); }
         // Same remove-then-insert replacement by position as the command collection.
         set {
            if (BaseGet(index) != null) {
               BaseRemoveAt(index);
            }
            BaseAdd(index, value);
         }
      }

      protected override ConfigurationElement CreateNewElement() {
         return new DatabaseConfiguration();
      }

      protected override Object GetElementKey(ConfigurationElement element) {
         return ((DatabaseConfiguration)element).name;
      }
   }

   /// <summary>
   /// Section holding the ConfigPaths collection and its lookup by name.
   /// </summary>
   public class PridalinConfigurationSection_Paths : CustomConfigurationSection
   {
      public static PridalinConfigurationSection_Paths GetConfig(string sectionName) {
         return ConfigurationManager.GetSection(sectionName) as PridalinConfigurationSection_Paths;

      }
      [ConfigurationProperty("ConfigPaths")]
      public PathConfigurationCollection configpaths {
         get {
            return ((PathConfigurationCollection)(base["ConfigPaths"]));
         }
      }

      public static PathConfiguration GetConfigByName(string name) {
         PathConfiguration r = null;
         // Reads the paths section from the singleton, so it must be assigned first; matching and
         // the CONFIGURATION error follow the other lookups, with the name as extra.
         PridalinConfigurationSection_Paths configSection = ConfigurationParams.Instance.ConfigPaths;
         if (configSection != null) {
            for (int i = 0; i < configSection.configpaths.Count; i++) {
               if (string.Compare(configSection.configpaths[i].name, name, true) == 0) {
                  r = configSection.configpaths[i];
                  break;
               }
            }
         }
         if (r != null) return r;
         else throw new PridalinException(LanvoRoErrorTypesEnum.CONFIGURATION, "SRV_ERR_CONFIGURATION_MISSING", "Paths configuration missing", name);
      }
   }

   /// <summary>
   /// One ConfigPath element keyed by name; url, accessrights and description are required, while
   /// encoding is optional.
   /// </summary>
   public class PathConfiguration : ConfigurationElement
   {
      protected override void DeserializeElement(System.Xml.XmlReader reader, bool serializeCollectionKey)
      {
         base.DeserializeElement(reader, serializeCollectionKey);
      }
      [ConfigurationProperty("name", IsRequired = true, IsKey = true)]
      public string name {
         get { return (string)this["name"]; }
      }
      [ConfigurationProperty("url", IsRequired = true)]
      public string url {
         get { return (string)this["url"]; }
      }
      [ConfigurationProperty("accessrights", IsRequired = true)]
      public PathAccessRightsEnum accessrights {
         get { return (PathAccessRightsEnum)this["accessrights"]; }
      }
      [ConfigurationProperty("description", IsRequired = true)]
      public string description {
         get { return (string)this["description"]; }
      }
      [ConfigurationProperty("encoding", IsRequired = false)]
      public PathEncodingsEnum encoding {
         get { return (PathEncodingsEnum)this["encoding"]; }
      }
   }

   [ConfigurationCollection(typeof(PathConfiguration), AddItemName = "ConfigPath")]
   public class PathConfigurationCollection : ConfigurationElementCollection
   {
      public PathConfiguration this[int index] {
         get { return (PathConfiguration)BaseGet(index); }
         set {
            if (BaseGet(index) != null) {
               BaseRemoveAt(index);
            }
            BaseAdd(index, value);
         }
      }
      protected override ConfigurationElement CreateNewElement() {
         return new PathConfiguration();
      }
      protected override Object GetElementKey(ConfigurationElement element) {
         return ((PathConfiguration)element).name;
      }
   }

   // permet de charger les paramètres depuis le fichier de configuration
   public sealed class ConfigurationParams {
      /// <summary>
      /// Marked volatile, so the unlocked null test in Instance reads the published reference and
      /// not a cached one.
      /// </summary>
      private static volatile ConfigurationParams _instance;
      private static object _syncRoot = new Object();

      /// <summary>
      /// Private constructor: Instance is the only place an object is created.
      /// </summary>
      private ConfigurationParams() { }

      public static ConfigurationParams Instance {
         get {
            // Double-checked locking: the outer test skips the lock once an instance exists, and
            // the inner test stops two threads that both saw null from each creating one.
            if (_instance == null) {
               lock (_syncRoot) {
                  if (_instance == null)
                     _instance = new ConfigurationParams();
               }
            }

            return _instance;
         }
      }

      /// <summary>
      /// All three sections start null and are set only through these setters; until a section is
      /// assigned, its static lookups throw CONFIGURATION errors.
      /// </summary>
      private PridalinConfigurationSection_Commands _ConfigCommands;
      public PridalinConfigurationSection_Commands ConfigCommands {
         get { return _ConfigCommands; }
         set { _ConfigCommands = value; }
      }

      private PridalinConfigurationSection_Databases _ConfigDatabases;
      public PridalinConfigurationSection_Databases ConfigDatabases {
         get { return _ConfigDatabases; }
         set { _ConfigDatabases = value; }
      }

      private PridalinConfigurationSection_Paths _ConfigPaths;
      public PridalinConfigurationSection_Paths ConfigPaths {
         get { return _ConfigPaths; }
         set { _ConfigPaths = value; }
      }
   }
}
