namespace AcadLibCsUtil {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "17.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Strings {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Strings() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LibCsUtil.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   この厳密に型指定されたリソース クラスを使用して、すべての検索リソースの
        ///   現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 ErrorNotContainNumericalValueAtEndOfString を検索します。
        /// </summary>
        internal static string ErrorNotContainNumericalValueAtEndOfString {
            get {
                return ResourceManager.GetString("ErrorNotContainNumericalValueAtEndOfString", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 ErrorNotContainNumericalValueAtStartOfStaring を検索します。
        /// </summary>
        internal static string ErrorNotContainNumericalValueAtStartOfStaring {
            get {
                return ResourceManager.GetString("ErrorNotContainNumericalValueAtStartOfStaring", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 ExceedsDecimalPlaces を検索します。
        /// </summary>
        internal static string ExceedsDecimalPlaces {
            get {
                return ResourceManager.GetString("ExceedsDecimalPlaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 ExceedsMaxCharacterLimit を検索します。
        /// </summary>
        internal static string ExceedsMaxCharacterLimit {
            get {
                return ResourceManager.GetString("ExceedsMaxCharacterLimit", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 String1 を検索します。
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ローカライズされた文字列 Success を検索します。
        /// </summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
    }
}
