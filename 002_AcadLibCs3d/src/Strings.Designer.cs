namespace AcadLibCs3d {
    /// <summary>
    ///   指定された言語などに限定された、型付きのリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションと共に
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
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
        ///   このクラスで使用されているキャッシュされた ResourceManager インスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("LibCs3d.Strings", typeof(Strings).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの CurrentUICulture プロパティをオーバーライドします。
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
        ///   X 成分が正規化されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AxisXNotNormal {
            get {
                return ResourceManager.GetString("AxisXNotNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Y 成分が正規化されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AxisYNotNormal {
            get {
                return ResourceManager.GetString("AxisYNotNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Z 成分が正規化されていません に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AxisZNotNormal {
            get {
                return ResourceManager.GetString("AxisZNotNormal", resourceCulture);
            }
        }
        
        /// <summary>
        ///   {0}点を超えました に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExceesMaxPolygonVertices {
            get {
                return ResourceManager.GetString("ExceesMaxPolygonVertices", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GetPtByParam、マイナス t に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GetPtByParamMinusT {
            get {
                return ResourceManager.GetString("GetPtByParamMinusT", resourceCulture);
            }
        }
        
        /// <summary>
        ///   引数「param」が線分の長さを超えています。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GetPtByParamParamTOverTheLengthOfLineSegment {
            get {
                return ResourceManager.GetString("GetPtByParamParamTOverTheLengthOfLineSegment", resourceCulture);
            }
        }
        
        /// <summary>
        ///   交点は存在しません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoIntersectionPoints {
            get {
                return ResourceManager.GetString("NoIntersectionPoints", resourceCulture);
            }
        }
        
        /// <summary>
        ///   法線ベクトルとしては正規化されていませんに類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotNormalizedVector {
            get {
                return ResourceManager.GetString("NotNormalizedVector", resourceCulture);
            }
        }
        
        /// <summary>
        ///   法選ベクトルと X が直交していません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotOrthogonalAxisaZndX {
            get {
                return ResourceManager.GetString("NotOrthogonalAxisaZndX", resourceCulture);
            }
        }
        
        /// <summary>
        ///   法線ベクトルとX、Z が直交していません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotOrthogonalAxisXandY {
            get {
                return ResourceManager.GetString("NotOrthogonalAxisXandY", resourceCulture);
            }
        }
        
        /// <summary>
        ///   法線ベクトルとY、Z が直交していません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NotOrthogonalAxisYandZ {
            get {
                return ResourceManager.GetString("NotOrthogonalAxisYandZ", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始点と終了点が同一によりポリラインとして成立していません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polygon2d_StartEndPointSame {
            get {
                return ResourceManager.GetString("Polygon2d_StartEndPointSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   3件以上を指定してください。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polygon3d_NUMBEROFTHEPOINTS {
            get {
                return ResourceManager.GetString("Polygon3d_NUMBEROFTHEPOINTS", resourceCulture);
            }
        }
        
        /// <summary>
        ///   開始点と終了点が同一によりポリラインとして成立していません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Polygon3d_StartEndPointSame {
            get {
                return ResourceManager.GetString("Polygon3d_StartEndPointSame", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ray2dとray2dに交点がありません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ray2d_NoIntersectionRayAndRay {
            get {
                return ResourceManager.GetString("Ray2d_NoIntersectionRayAndRay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   ray3dとray3dに交点がありません。に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Ray3d_NoIntersectionRayAndRay {
            get {
                return ResourceManager.GetString("Ray3d_NoIntersectionRayAndRay", resourceCulture);
            }
        }
        
        /// <summary>
        ///   チェック に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string String1 {
            get {
                return ResourceManager.GetString("String1", resourceCulture);
            }
        }
        
        /// <summary>
        ///   成功 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Success {
            get {
                return ResourceManager.GetString("Success", resourceCulture);
            }
        }
    }
}
