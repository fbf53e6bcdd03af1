namespace AcadCli {
    /// <summary>
    ///   A strongly-typed resource class for looking up localized strings.
    /// </summary>
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    resourceMan = new global::System.Resources.ResourceManager("AcadCli.Strings", typeof(Strings).Assembly);
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   Looks up a localized string similar to Aliases saved..
        /// </summary>
        internal static string AliasesSaved {
            get {
                return ResourceManager.GetString("AliasesSaved", null);
            }
        }
    }
}
