/*
 * Exposes one icon and a set of bitmaps stored in the assembly's embedded resources as static,
 * typed properties. Every property getter goes through the shared ResourceManager property, which
 * builds one manager on first use and caches it in a static field. The getter then asks that
 * manager for an object by a fixed key and casts the result. The optional Culture value is passed
 * to every lookup, so setting it once changes which localized variant all later reads return. No
 * call order is required: any property may be read first, and the manager is created at that
 * point.
 */
namespace JALDELIX.Assemblys.Properties {
    /// <summary>
    ///    一个强类型的资源类，用于查找本地化的字符串等。
    /// </summary>
    // 此类是由 StronglyTypedResourceBuilder
    // 类通过类似于 ResGen 或 Visual Studio 的工具自动生成的。
    // 若要添加或移除成员，请编辑 .ResX 文件，然后重新运行 ResGen
    // (以 /str 作为命令选项)，或重新生成 VS 项目。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "2.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        /// <summary>
        /// Cached manager shared by every property; it stays null until the ResourceManager getter
        /// first runs and is never reset afterwards.
        /// </summary>
        private static global::System.Resources.ResourceManager resourceMan;
        
        /// <summary>
        /// Culture passed to every GetObject call; it starts null, and a null culture makes the
        /// ResourceManager resolve resources against the current thread's CurrentUICulture.
        /// </summary>
        private static global::System.Globalization.CultureInfo resourceCulture;
        /// <summary>
        /// Every member is static, so nothing needs an instance; the attribute silences the
        /// code-analysis rule about private code that is never called, which this empty constructor
        /// would otherwise trigger.
        /// </summary>
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///    返回此类使用的缓存的 ResourceManager 实例。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                // Lazy creation without a lock: if two threads arrive together, each may build a
                // manager and the later assignment stays in the field, but both come from the same
                // base name and assembly, so lookups through either read the same data.
                if (object.ReferenceEquals(resourceMan, null)) {
                    // The base name must equal the name of the embedded .resources stream, which
                    // is the namespace plus "Properties.Resources". If the resource file or
                    // default namespace is renamed without updating this string, GetObject throws
                    // MissingManifestResourceException on the first lookup instead of returning
                    // null.
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("JALDELIX.Assemblys.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                // Once stored, this instance serves every later lookup for the rest of the
                // process, since nothing clears the field.
                return resourceMan;
            }
        }
        
        /// <summary>
        ///    使用此强类型资源类，为所有资源查找
        ///    重写当前线程的 CurrentUICulture 属性。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                // Returns whatever was last assigned, or null if no caller has set a culture.
                return resourceCulture;
            }
            set {
                // The field is static, so the value applies to all threads and all properties at
                // once, and assigning null goes back to each thread's own CurrentUICulture. For
                // example, setting zh-CN makes App and every bitmap look in the zh-CN satellite
                // assembly first and fall back to the neutral resources when a key is not there.
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Icon 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Icon App {
            get {
                // Keys are matched case-sensitively by default, so "App" must match the name in
                // the .resx exactly.
                object obj = ResourceManager.GetObject("App", resourceCulture);
                // The cast throws InvalidCastException if the stored object is not an Icon. If the
                // key is absent from every culture in the fallback chain, GetObject returns null
                // and so does this property.
                return ((System.Drawing.Icon)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap clearBufferbg {
            get {
                // Same pattern as the icon, but cast to Bitmap; an entry stored under this key as
                // a different type fails the cast only when the property is read, not at startup.
                object obj = ResourceManager.GetObject("clearBufferbg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap copyright {
            get {
                object obj = ResourceManager.GetObject("copyright", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap deleteCount {
            get {
                // deleteCount and deleteCountOn are separate keys, each fetched by its own call,
                // so reading one never loads the other through this class.
                object obj = ResourceManager.GetObject("deleteCount", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap deleteCountOn {
            get {
                object obj = ResourceManager.GetObject("deleteCountOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap down {
            get {
                object obj = ResourceManager.GetObject("down", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap downing {
            get {
                object obj = ResourceManager.GetObject("downing", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ft_flash {
            get {
                // This class keeps no reference to the bitmap; every read of the property calls
                // GetObject again, so a caller that needs the image repeatedly can hold on to the
                // returned object.
                object obj = ResourceManager.GetObject("ft_flash", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ft_iebook {
            get {
                object obj = ResourceManager.GetObject("ft_iebook", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ft_mv {
            get {
                object obj = ResourceManager.GetObject("ft_mv", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap imgCustomers {
            get {
                // The key string is a literal that must stay in step with the property name and
                // the .resx entry; renaming only one of them still compiles but makes this getter
                // return null.
                object obj = ResourceManager.GetObject("imgCustomers", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap imgInsurancePolicy {
            get {
                object obj = ResourceManager.GetObject("imgInsurancePolicy", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap imgWorkLog {
            get {
                object obj = ResourceManager.GetObject("imgWorkLog", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap imgWorkPlan {
            get {
                object obj = ResourceManager.GetObject("imgWorkPlan", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap ItemIcon {
            get {
                // Despite the name, this key is cast to Bitmap, not Icon; App is the only property
                // read as an Icon, and swapping the cast type here would throw if the stored entry
                // is a bitmap.
                object obj = ResourceManager.GetObject("ItemIcon", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap itemIn {
            get {
                object obj = ResourceManager.GetObject("itemIn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap itemOut {
            get {
                // itemIn and itemOut are read independently, and either may be missing in a given
                // culture while the other is found, because fallback is resolved separately for
                // each key.
                object obj = ResourceManager.GetObject("itemOut", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginArrow {
            get {
                object obj = ResourceManager.GetObject("loginArrow", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginBG {
            get {
                object obj = ResourceManager.GetObject("loginBG", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginBtn {
            get {
                // loginBtn and loginBtnOn are separate entries; code that switches between them
                // performs two separate lookups, each with the same culture.
                object obj = ResourceManager.GetObject("loginBtn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginBtnOn {
            get {
                object obj = ResourceManager.GetObject("loginBtnOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginClose {
            get {
                object obj = ResourceManager.GetObject("loginClose", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginCloseOn {
            get {
                object obj = ResourceManager.GetObject("loginCloseOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginMin {
            get {
                object obj = ResourceManager.GetObject("loginMin", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap loginMinOn {
            get {
                object obj = ResourceManager.GetObject("loginMinOn", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap menuIcon1 {
            get {
                // The numeric suffix is part of the key, so "menuIcon1" does not match a resource
                // named "menuIcon" or "menuIcon01".
                object obj = ResourceManager.GetObject("menuIcon1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap staroff {
            get {
                object obj = ResourceManager.GetObject("staroff", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap staron {
            get {
                // staroff and staron are lower-case keys; with case-sensitive matching, a request
                // for "StarOn" would not find this entry.
                object obj = ResourceManager.GetObject("staron", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap studybutton {
            get {
                object obj = ResourceManager.GetObject("studybutton", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap t_1 {
            get {
                // t_1, t_2 and t_3 differ only by their suffix, and each getter uses its own
                // literal, so the three can be added, removed or renamed independently as long as
                // the literal matches the .resx.
                object obj = ResourceManager.GetObject("t_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap t_2 {
            get {
                object obj = ResourceManager.GetObject("t_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap t_3 {
            get {
                object obj = ResourceManager.GetObject("t_3", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tabbg {
            get {
                object obj = ResourceManager.GetObject("tabbg", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tabbg1 {
            get {
                // tabbg, tabbg1 and tabbg2 are distinct entries resolved through the same cached
                // manager and the same resourceCulture value.
                object obj = ResourceManager.GetObject("tabbg1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap tabbg2 {
            get {
                object obj = ResourceManager.GetObject("tabbg2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    查找 System.Drawing.Bitmap 类型的本地化资源。
        /// </summary>
        internal static System.Drawing.Bitmap waitingdown {
            get {
                // Like every getter here, this depends on the base name above being correct; if it
                // is wrong, the first read of any property, including this one, throws rather than
                // returning null.
                object obj = ResourceManager.GetObject("waitingdown", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
