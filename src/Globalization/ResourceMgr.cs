/*
 * ResourceMgr keeps one shared static instance that finds a resource assembly for a locale id next
 * to the executing assembly. It loads that assembly's main .resources manifest stream into a
 * ResourceSet and returns strings, icons and images from it by id. LocalizeResourceManager only
 * drops the cached instance and records the new locale id, so the next GetInstance call builds a
 * fresh one for that culture. GetComponentResourceMgr passes the loaded assembly to
 * ComponentResourceMgr. That class finds the .resources stream named after a component type,
 * copies its entries into a cached sorted list, and assigns entries named "objectName.Property" to
 * matching writable properties on an object.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Collections.Generic;
using System.Resources;
using System.IO;

namespace Globalization {
    public class ResourceMgr {
        /// <summary>
        /// Locale id used until LocalizeResourceManager supplies another one.
        /// </summary>
        private static readonly int defaultLocaleId = 1033;

        /// <summary>
        /// Read by GetInstance when it creates an instance, and written under the same type lock.
        /// </summary>
        private static int s_m_localeId = defaultLocaleId;

        /// <summary>
        /// Null means the next GetInstance call constructs a new instance for s_m_localeId.
        /// </summary>
        private static ResourceMgr s_m_ResourceMgr = null;

        /// <summary>
        /// Set by Initialize; every ComponentResourceMgr returned by GetComponentResourceMgr reads
        /// resources from this same assembly.
        /// </summary>
        private Assembly m_ResAssembly;

        /// <summary>
        /// Every Get*ById lookup goes through this set.
        /// </summary>
        private ResourceSet m_ProjectResourceSet;

        private string m_BaseName = string.Empty;

        /// <summary>
        /// Callers that already hold an instance keep its old culture; only later GetInstance calls
        /// see the new locale. Loading costs and load failures show up at that next call, not here.
        /// </summary>
        public static void LocalizeResourceManager(int localeId) {
            lock (typeof(ResourceMgr)) {
                s_m_ResourceMgr = null;
                s_m_localeId = localeId;
            }
        }

        /// <summary>
        /// Double-checked locking: the outer test avoids taking the lock once an instance exists,
        /// and the inner test stops two threads that both saw null from each building one. If the
        /// constructor throws, the field stays null and the next call tries again.
        /// </summary>
        public static ResourceMgr GetInstance() {
            if (null == s_m_ResourceMgr) {
                lock (typeof(ResourceMgr)) {
                    if (null == s_m_ResourceMgr) {
                        s_m_ResourceMgr = new ResourceMgr(s_m_localeId);
                    }
                }
            }
            return s_m_ResourceMgr;
        }

        /// <summary>
        /// A new wrapper is created on each call, so its per-type cache is not shared between
        /// calls.
        /// </summary>
        public ComponentResourceMgr GetComponentResourceMgr(Type componentType) {
            return new ComponentResourceMgr(m_ResAssembly, componentType);
        }

        public string GetStringById(string id) {
            // Ids that are only whitespace are rejected just like null ones.
            if (null == id || string.Empty == id.Trim()) {
                throw new System.ArgumentNullException("The id can not be null or empty");
            }

            // The second argument makes the lookup ignore case. A missing key returns null and is
            // turned into an exception below.
            string retStr = m_ProjectResourceSet.GetString(id, true);
            if (null == retStr) {
                throw new System.Exception("Failed to get string: " + id);
            }

            return retStr;
        }

        public System.Drawing.Icon GetIconById(string id) {
            if (null == id || string.Empty == id.Trim()) {
                throw new System.ArgumentNullException("The id can not be null or empty");
            }

            // The 'as' cast turns a value of another type into null, so a wrong type and a missing
            // id raise the same exception.
            System.Drawing.Icon retIcon = m_ProjectResourceSet.GetObject(id, true)
                as System.Drawing.Icon;
            if (null == retIcon) {
                throw new System.Exception("Failed to get icon: " + id);
            }

            return retIcon;
        }

        public System.Drawing.Image GetImageById(string id) {
            if (null == id || string.Empty == id.Trim()) {
                throw new System.ArgumentNullException("The id can not be null or empty");
            }

            // Subclasses of Image such as Bitmap pass the cast.
            System.Drawing.Image retImage = m_ProjectResourceSet.GetObject(id, true)
                as System.Drawing.Image;
            if (null == retImage) {
                throw new System.Exception("Failed to get image: " + id);
            }

            return retImage;
        }

        private void Initialize(string resAssemblyFullName, string resourceFullName) {
            // LoadFile needs an absolute path, and both constructors build one from the executing
            // assembly's Location.
            m_ResAssembly = Assembly.LoadFile(resAssemblyFullName);
            if (null == m_ResAssembly) {
                throw new System.Exception("Load resource assembly failed");
            }

            // resourceFullName must match a manifest resource name exactly; the constructors build
            // it as "<AssemblyName>.Properties.Resources[.<culture>].resources".
            Stream st = m_ResAssembly.GetManifestResourceStream(resourceFullName);
            if (null == st) {
                throw new Exception("Get the steam of project resource");
            }

            object[] paraList = new Object[1];
            paraList[0] = st;
            // This has the same effect as new ResourceSet(st), reading entries from the stream.
            m_ProjectResourceSet =
                (ResourceSet)System.Activator.CreateInstance(typeof(ResourceSet), paraList);
            if (null == m_ProjectResourceSet) {
                throw new System.Exception("Get the ResourceSet of project resource");
            }
        }

        /// <summary>
        /// the constructor for the default culture
        /// </summary>
        private ResourceMgr() {
            string nameExecutingAssembly = System.Reflection.Assembly.GetExecutingAssembly().GetName()
                .Name;
            // Keeps the trailing separator (the +1), so for "C:\app\Lib.dll" this gives "C:\app\"
            // and the path below becomes "C:\app\Lib.resources.dll".
            string begOfReference = System.Reflection.Assembly.GetExecutingAssembly().Location
                .Substring(0, System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf(
                System.IO.Path.DirectorySeparatorChar) + 1);

            string resAssemblyFullName = begOfReference + nameExecutingAssembly + ".resources.dll";

            string resourceFullName = nameExecutingAssembly + ".Properties." +
                "Resources.resources";
            Initialize(resAssemblyFullName, resourceFullName);
        }

        private ResourceMgr(int cultureInfoId) {
            string cultureInfoName = string.Empty;
            string parentCultureInfoName = string.Empty;

            // An unknown locale id makes the CultureInfo constructor throw. That leaves
            // cultureInfoName empty, which selects the neutral resources in the main assembly
            // below.
            try {
                System.Globalization.CultureInfo cultureInfo =
                    new System.Globalization.CultureInfo(cultureInfoId);
                if (null != cultureInfo) {
                    cultureInfoName = cultureInfo.Name;
                    // For a specific culture such as "fr-FR" the parent is "fr"; for a neutral
                    // culture the parent is the invariant culture, whose name is empty.
                    parentCultureInfoName = cultureInfo.Parent.Name;
                }
            } catch (Exception) {
                cultureInfoName = string.Empty;
            }

            string nameExecutingAssembly = System.Reflection.Assembly.GetExecutingAssembly().GetName()
                .Name;
            // Unlike the parameterless constructor, this directory has no trailing separator, so
            // every path below adds DirectorySeparatorChar itself.
            string begOfReference = System.Reflection.Assembly.GetExecutingAssembly().Location
                .Substring(0, System.Reflection.Assembly.GetExecutingAssembly().Location.LastIndexOf(
                System.IO.Path.DirectorySeparatorChar));
            string resAssemblyFullName = "";
            string resourceFullName = nameExecutingAssembly + ".Properties." +
                "Resources.resources";

            // The invariant culture also has an empty name, so it takes the else branch just as a
            // failed lookup does.
            if (!cultureInfoName.Equals(string.Empty)) {
                resourceFullName = nameExecutingAssembly + ".Properties." + "Resources"
                    + "." + cultureInfoName + ".resources";

                // For assembly "Lib" in C:\app with culture fr-FR, the first candidate is
                // C:\app\fr-FR\Lib.resources.dll with manifest name
                // "Lib.Properties.Resources.fr-FR.resources".
                resAssemblyFullName = begOfReference + System.IO.Path.DirectorySeparatorChar +
                    cultureInfoName + System.IO.Path.DirectorySeparatorChar + nameExecutingAssembly +
                    ".resources.dll";

                // Falls back to the parent culture's folder. The resource name then carries the
                // parent culture name, as the parent satellite's manifest name does.
                if (!System.IO.File.Exists(resAssemblyFullName)) {
                    resAssemblyFullName = begOfReference + System.IO.Path.DirectorySeparatorChar +
                       parentCultureInfoName + System.IO.Path.DirectorySeparatorChar +
                       nameExecutingAssembly + ".resources.dll";
                    resourceFullName = nameExecutingAssembly + ".Properties." + "Resources"
                        + "." + parentCultureInfoName + ".resources";
                }

                // Last resort: the main assembly itself, with its neutral Resources.resources.
                if (!System.IO.File.Exists(resAssemblyFullName)) {
                    resAssemblyFullName = begOfReference + System.IO.Path.DirectorySeparatorChar +
                        nameExecutingAssembly + ".dll";

                    resourceFullName = nameExecutingAssembly + ".Properties." +
                        "Resources.resources";

                }
            } else {
                resAssemblyFullName = begOfReference + System.IO.Path.DirectorySeparatorChar +
                    nameExecutingAssembly + ".dll";

                resourceFullName = nameExecutingAssembly + ".Properties." +
                    "Resources.resources";
            }

            // Only the final path's existence is checked here; a manifest name that does not match
            // is reported later by Initialize.
            if (!System.IO.File.Exists(resAssemblyFullName)) {
                throw new System.Exception("Cannot find Subscription resources!");
            }

            Initialize(resAssemblyFullName, resourceFullName);
        }
    }

    /// <summary>
    /// The per-type resources are read once per resource name and kept for the life of this
    /// instance.
    /// </summary>
    public class ComponentResourceMgr : System.ComponentModel.ComponentResourceManager {
        private Assembly m_ResAssembly;

        /// <summary>
        /// Chooses case-insensitive matching for the cached key lists, the object-name prefix test
        /// and the property lookups.
        /// </summary>
        private bool m_IgnoreCase;

        private Type m_ComponentType;

        /// <summary>
        /// Keyed by "&lt;TypeName&gt;.resources"; each value holds the copied entries from that
        /// resource set.
        /// </summary>
        private Dictionary<string, SortedList<string, Object>> m_typeName_ResourceSet_Dict =
            new Dictionary<string, SortedList<string, Object>>();

        public ComponentResourceMgr(string resAssemblyName, Type componentType)
            : base(componentType) {
            if (null == componentType) {
                throw new System.ArgumentNullException("Type for ComponentResourceMgr");
            }

            m_ComponentType = componentType;

            // LoadFrom takes a path, which may be relative to the current directory.
            m_ResAssembly = Assembly.LoadFrom(resAssemblyName);
            if (null == m_ResAssembly) {
                throw new System.Exception("Load resource assembly failed");
            }
        }

        public ComponentResourceMgr(Assembly resAssembly, Type componentType)
            : base(componentType) {
            if (null == resAssembly) {
                throw new System.ArgumentNullException("Resource Assembly for ComponentResourceMgr");
            }

            if (null == componentType) {
                throw new System.ArgumentNullException("Type for ComponentResourceMgr");
            }

            m_ResAssembly = resAssembly;
            m_ComponentType = componentType;
        }

        public void ApplyResources(Object value, string objectName) {
            if (null == value) {
                throw new System.ArgumentNullException("value");
            }
            if (null == objectName) {
                throw new System.ArgumentNullException("objectName");
            }

            // Repeated calls reuse the cached list, so the manifest stream is read only on the
            // first call.
            SortedList<string, Object> resList = FillResources();

            // Get the properties of the object
            BindingFlags bindingFlags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.GetProperty;
            if (m_IgnoreCase) {
                bindingFlags |= BindingFlags.IgnoreCase;
            }

            // A component sited in design mode is updated through property descriptors, so the
            // designer's change handling applies; otherwise plain reflection is used.
            bool setDirectly = false;
            if (value is IComponent) {
                System.ComponentModel.ISite siteForSetting = ((IComponent)(value)).Site;
                if (siteForSetting != null && siteForSetting.DesignMode) {
                    setDirectly = true;
                }
            }

            // The sorted list is enumerated in key order, so properties are set in the comparer's
            // order.
            foreach (KeyValuePair<string, Object> entry in resList) {
                // First, get the object name.
                string name = entry.Key;
                if (null != name) {
                    // Objects are named "objectname.Property" or "objectname.nested.nested.Property".
                    // Filter on objectName and find any properties on it:
                    if (m_IgnoreCase) {
                        // Compares only the first objectName.Length characters, so this is a
                        // prefix test; the separator check below completes it.
                        if (string.Compare(name, 0, objectName, 0, objectName.Length, StringComparison.OrdinalIgnoreCase) != 0) {
                            continue;
                        }
                    } else {
                        if (string.CompareOrdinal(name, 0, objectName, 0, objectName.Length) != 0) {
                            continue;
                        }
                    }

                    int keyIndex = objectName.Length;
                    // A '.' is required right after the prefix, so "button1" matches
                    // "button1.Text" but not "button10.Text".
                    if (name.Length > keyIndex && name[keyIndex] == '.') {
                        // In design mode, apply the resources directly through the property descriptors
                        string propertyPart = name.Substring(keyIndex + 1);
                        if (setDirectly) {
                            PropertyDescriptor propDesc =
                                TypeDescriptor.GetProperties(value).Find(propertyPart, m_IgnoreCase);
                            if (propDesc != null && !propDesc.IsReadOnly) {
                                // Null values are assigned as they are; a non-null value of the
                                // wrong type is skipped without error.
                                if ((entry.Value == null) ||
                                    propDesc.PropertyType.IsInstanceOfType(entry.Value)) {
                                    propDesc.SetValue(value, entry.Value);
                                }
                            }
                        } else {
                            PropertyInfo propInfo = null;
                            try {
                                propInfo = value.GetType().GetProperty(propertyPart,
                                                                    bindingFlags);
                            } catch (AmbiguousMatchException) {
                                // We have a class like TextBox that hides "Lines", and uses "new" to
                                // hide a base class's property.  Let's explicitly look for the most-derived
                                // instance of this property.
                                Type typeToSearch = value.GetType();
                                // DeclaredOnly looks at one type at a time, starting with the
                                // runtime type, so the most-derived declaration wins. The walk
                                // stops before System.Object.
                                do {
                                    propInfo = typeToSearch.GetProperty(propertyPart,
                                        bindingFlags | BindingFlags.DeclaredOnly);
                                    typeToSearch = typeToSearch.BaseType;
                                    // Stop when we've found a property, or we've walked all the way up 
                                    // our type hierarchy.
                                } while (null == propInfo && null != typeToSearch && typeToSearch != typeof(System.Object));
                            }

                            // Read-only properties and names with no match are skipped.
                            if (null != propInfo && propInfo.CanWrite) {
                                if (entry.Value == null || propInfo.PropertyType.IsInstanceOfType(entry.Value)) {
                                    // We can only assign a property value if the type we 
                                    // have matches.

                                    propInfo.SetValue(value, entry.Value, null);
                                }
                            }
                        }
                    }
                }
            }
        }

        private SortedList<string, Object> FillResources() {
            SortedList<string, Object> resList = null;
            if (m_IgnoreCase) {
                resList = new SortedList<string, Object>(StringComparer.OrdinalIgnoreCase);
            } else {
                resList = new SortedList<string, Object>(StringComparer.Ordinal);
            }

            Stream st = null;

            string[] resNameArr = m_ResAssembly.GetManifestResourceNames();
            // The type name after the last '.' is used; for "MyApp.Forms.Form1" this gives
            // "Form1", and the next line makes it "Form1.resources".
            int ind = m_ComponentType.ToString().LastIndexOf(".") + 1;
            string resourceName = m_ComponentType.ToString().Substring(ind, m_ComponentType.ToString().Length - ind);
            resourceName += ".resources";
            ResourceSet projectResourceSet = null;

            // A cache hit skips the manifest scan and returns the same list object as before.
            if (m_typeName_ResourceSet_Dict.ContainsKey(resourceName)) {
                return m_typeName_ResourceSet_Dict[resourceName];
            } else {
                foreach (string resName in resNameArr) {
                    // The first manifest name that is the type's resource name, or ends with it
                    // after a '.', wins. For example, "Form1.resources" matches
                    // "MyLib.Form1.resources" but not "MyForm1.resources".
                    if (resName == resourceName || resName.EndsWith("." + resourceName)) {
                        st = m_ResAssembly.GetManifestResourceStream(resName);
                        break;
                    }
                }

                if (null == st) {
                    // An assembly with no matching resource makes ApplyResources fail; this result
                    // is not cached, so each call scans again.
                    throw new Exception("Get the steam of specified type failed");
                } else {
                    object[] paraList = new Object[1];
                    paraList[0] = st;
                    projectResourceSet =
                        (ResourceSet)System.Activator.CreateInstance(typeof(ResourceSet), paraList);
                    if (null != projectResourceSet) {
                        foreach (System.Collections.DictionaryEntry dictEnum in projectResourceSet) {
                            // The indexer overwrites existing keys, so with case ignored, keys
                            // that differ only in case collapse to the last one read.
                            resList[(string)(dictEnum.Key)] = dictEnum.Value;
                        }
                        // The entries are copied, so the set and its manifest stream are released.
                        projectResourceSet.Close();
                    }
                    m_typeName_ResourceSet_Dict[resourceName] = resList;
                    return resList;
                }
            }
        }
    }
}
