namespace RenameMe.Properties {
    /// <summary>
    ///   ローカライズされた文字列などを検索するための、厳密に型指定されたリソース クラスです。
    /// </summary>
    // このクラスは StronglyTypedResourceBuilder クラスが ResGen
    // または Visual Studio のようなツールを使用して自動生成されました。
    // メンバーを追加または削除するには、.ResX ファイルを編集して、/str オプションを指定して
    // ResGen を実行し直すか、または VS プロジェクトをビルドし直します。
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "16.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {
        
        private static global::System.Resources.ResourceManager resourceMan;
        
        private static global::System.Globalization.CultureInfo resourceCulture;
        
        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }
        
        /// <summary>
        ///   このクラスで使用されているキャッシュされた ResourceManager のインスタンスを返します。
        /// </summary>
        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if (object.ReferenceEquals(resourceMan, null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("RenameMe.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }
        
        /// <summary>
        ///   厳密に型指定されたこのリソース クラスを使用して、すべての検索リソースの現在のスレッドの
        ///   CurrentUICulture プロパティをオーバーライドします。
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
        ///   Already renamed with prefix [fn] に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AlreadyRenamed {
            get {
                return ResourceManager.GetString("AlreadyRenamed", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Conflict prefix [fn] with file name に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AlreadyRenamedWithFN {
            get {
                return ResourceManager.GetString("AlreadyRenamedWithFN", resourceCulture);
            }
        }
        
        /// <summary>
        ///   …and %d more に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string AndMore {
            get {
                return ResourceManager.GetString("AndMore", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Both Folders and Files found. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string BothFoldersAndFilesFound {
            get {
                return ResourceManager.GetString("BothFoldersAndFilesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Some files were not renamed due to having same names with other files. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CannotRenameSomeFiles {
            get {
                return ResourceManager.GetString("CannotRenameSomeFiles", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Confirm に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Confirm {
            get {
                return ResourceManager.GetString("Confirm", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Could not find current file .:
        ///
        ///Processing was interrupted to prevent changing other file while renaming folder.. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CurrentFileNotFound {
            get {
                return ResourceManager.GetString("CurrentFileNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Spaces were trimmed from custom file name format. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string CustFormatRemovedForSpaces {
            get {
                return ResourceManager.GetString("CustFormatRemovedForSpaces", resourceCulture);
            }
        }
        
        /// <summary>
        ///   An error occured during processing.
        ///
        ///Terminated before renaming the folder.. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ErrorOccured {
            get {
                return ResourceManager.GetString("ErrorOccured", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Carry out batch renaming? に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ExecBatchRename {
            get {
                return ResourceManager.GetString("ExecBatchRename", resourceCulture);
            }
        }
        
        /// <summary>
        ///   File last modified date applied. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FileModDateApplied {
            get {
                return ResourceManager.GetString("FileModDateApplied", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Folder not found. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string FolderNotFound {
            get {
                return ResourceManager.GetString("FolderNotFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Please drag &amp; drop files or a folder onto left-pane. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string GoPrompt {
            get {
                return ResourceManager.GetString("GoPrompt", resourceCulture);
            }
        }
        
        /// <summary>
        ///   GoToNextHS に類似しているローカライズされた System.Drawing.Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap GoToNextHS {
            get {
                object obj = ResourceManager.GetObject("GoToNextHS", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///   GoToPrevious に類似しているローカライズされた System.Drawing.Bitmap を検索します。
        /// </summary>
        internal static System.Drawing.Bitmap GoToPrevious {
            get {
                object obj = ResourceManager.GetObject("GoToPrevious", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
        
        /// <summary>
        ///    cannot use in file name .  に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidCharsForFileName {
            get {
                return ResourceManager.GetString("InvalidCharsForFileName", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid date earlier than 1991-01-01 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidDateEarlierThan1991 {
            get {
                return ResourceManager.GetString("InvalidDateEarlierThan1991", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Invalid file に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string InvalidFile {
            get {
                return ResourceManager.GetString("InvalidFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Multiple folders found. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string MultipleFoldersFound {
            get {
                return ResourceManager.GetString("MultipleFoldersFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   New に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string New {
            get {
                return ResourceManager.GetString("New", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Rename to a file name that already exists. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NewFileAlreadyExists {
            get {
                return ResourceManager.GetString("NewFileAlreadyExists", resourceCulture);
            }
        }
        
        /// <summary>
        ///   No valid folders or files found. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string NoValidFoldersOrFilesFound {
            get {
                return ResourceManager.GetString("NoValidFoldersOrFilesFound", resourceCulture);
            }
        }
        
        /// <summary>
        ///   現在 に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string Now {
            get {
                return ResourceManager.GetString("Now", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Omitted %s file(s) beow:
        ///
        ///%s に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string OmittedBelow {
            get {
                return ResourceManager.GetString("OmittedBelow", resourceCulture);
            }
        }
        
        /// <summary>
        ///   If you see this message again when you restart this app, don&apos;t worry so much.
        ///
        ///Delete settings file and complete. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string RestartAppForCorruptedSettingsFile {
            get {
                return ResourceManager.GetString("RestartAppForCorruptedSettingsFile", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Email a problem report. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string SendEmail {
            get {
                return ResourceManager.GetString("SendEmail", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Shooting date &amp; time not set. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string ShootingDateNotSet {
            get {
                return ResourceManager.GetString("ShootingDateNotSet", resourceCulture);
            }
        }
        
        /// <summary>
        ///   A new version is available at the following link.
        ///
        ///Go now?
        ///: に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string UpdateNotice {
            get {
                return ResourceManager.GetString("UpdateNotice", resourceCulture);
            }
        }
        
        /// <summary>
        ///   Visit the support site %s. に類似しているローカライズされた文字列を検索します。
        /// </summary>
        internal static string VisitSupportSite {
            get {
                return ResourceManager.GetString("VisitSupportSite", resourceCulture);
            }
        }
    }
}
