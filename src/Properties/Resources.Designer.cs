namespace MulSync.Properties {
    [global::System.CodeDom.Compiler.GeneratedCodeAttribute("System.Resources.Tools.StronglyTypedResourceBuilder", "18.0.0.0")]
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    [global::System.Runtime.CompilerServices.CompilerGeneratedAttribute()]
    internal class Resources {

        private static global::System.Resources.ResourceManager resourceMan;

        private static global::System.Globalization.CultureInfo resourceCulture;

        [global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Microsoft.Performance", "CA1811:AvoidUncalledPrivateCode")]
        internal Resources() {
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Resources.ResourceManager ResourceManager {
            get {
                if ((resourceMan == null)) {
                    global::System.Resources.ResourceManager temp = new global::System.Resources.ResourceManager("MulSync.Properties.Resources", typeof(Resources).Assembly);
                    resourceMan = temp;
                }
                return resourceMan;
            }
        }

        [global::System.ComponentModel.EditorBrowsableAttribute(global::System.ComponentModel.EditorBrowsableState.Advanced)]
        internal static global::System.Globalization.CultureInfo Culture {
            get {
                return resourceCulture;
            }
            set {
                resourceCulture = value;
            }
        }

        internal static System.Drawing.Bitmap AllCheck_15 {
            get {
                object obj = ResourceManager.GetObject("AllCheck_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap AllCheck_2 {
            get {
                object obj = ResourceManager.GetObject("AllCheck_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Check {
            get {
                object obj = ResourceManager.GetObject("Check", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Check_15 {
            get {
                object obj = ResourceManager.GetObject("Check_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Check_2 {
            get {
                object obj = ResourceManager.GetObject("Check_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Compare_1 {
            get {
                object obj = ResourceManager.GetObject("Compare_1", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Compare_15 {
            get {
                object obj = ResourceManager.GetObject("Compare_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Compare_2 {
            get {
                object obj = ResourceManager.GetObject("Compare_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Copy_15 {
            get {
                object obj = ResourceManager.GetObject("Copy_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Copy_2 {
            get {
                object obj = ResourceManager.GetObject("Copy_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Delete_15 {
            get {
                object obj = ResourceManager.GetObject("Delete_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Delete_2 {
            get {
                object obj = ResourceManager.GetObject("Delete_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Keep_15 {
            get {
                object obj = ResourceManager.GetObject("Keep_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Keep_2 {
            get {
                object obj = ResourceManager.GetObject("Keep_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Left_15 {
            get {
                object obj = ResourceManager.GetObject("Left_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Left_2 {
            get {
                object obj = ResourceManager.GetObject("Left_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LeftOpen_15 {
            get {
                object obj = ResourceManager.GetObject("LeftOpen_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LeftOpen_2 {
            get {
                object obj = ResourceManager.GetObject("LeftOpen_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LeftProperty_15 {
            get {
                object obj = ResourceManager.GetObject("LeftProperty_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap LeftProperty_2 {
            get {
                object obj = ResourceManager.GetObject("LeftProperty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static string mesAborted {
            get {
                return ResourceManager.GetString("mesAborted", resourceCulture);
            }
        }

        internal static string mesAddSetting {
            get {
                return ResourceManager.GetString("mesAddSetting", resourceCulture);
            }
        }

        internal static string mesAlreadyExists {
            get {
                return ResourceManager.GetString("mesAlreadyExists", resourceCulture);
            }
        }

        internal static string mesCantOpenFile {
            get {
                return ResourceManager.GetString("mesCantOpenFile", resourceCulture);
            }
        }

        internal static string mesCantOpenItem {
            get {
                return ResourceManager.GetString("mesCantOpenItem", resourceCulture);
            }
        }

        internal static string mesChackItemAborted {
            get {
                return ResourceManager.GetString("mesChackItemAborted", resourceCulture);
            }
        }

        internal static string mesChackItemFailed {
            get {
                return ResourceManager.GetString("mesChackItemFailed", resourceCulture);
            }
        }

        internal static string mesChackItemFailOrAborted {
            get {
                return ResourceManager.GetString("mesChackItemFailOrAborted", resourceCulture);
            }
        }

        internal static string mesCheckConnection {
            get {
                return ResourceManager.GetString("mesCheckConnection", resourceCulture);
            }
        }

        internal static string mesCheckItems {
            get {
                return ResourceManager.GetString("mesCheckItems", resourceCulture);
            }
        }

        internal static string mesCheckItemsAll {
            get {
                return ResourceManager.GetString("mesCheckItemsAll", resourceCulture);
            }
        }

        internal static string mesCompare {
            get {
                return ResourceManager.GetString("mesCompare", resourceCulture);
            }
        }

        internal static string mesCompleted {
            get {
                return ResourceManager.GetString("mesCompleted", resourceCulture);
            }
        }

        internal static string mesConfirmSettingChange {
            get {
                return ResourceManager.GetString("mesConfirmSettingChange", resourceCulture);
            }
        }

        internal static string mesConfrict {
            get {
                return ResourceManager.GetString("mesConfrict", resourceCulture);
            }
        }

        internal static string mesContentsFindFail {
            get {
                return ResourceManager.GetString("mesContentsFindFail", resourceCulture);
            }
        }

        internal static string mesCreateSetting {
            get {
                return ResourceManager.GetString("mesCreateSetting", resourceCulture);
            }
        }

        internal static string mesCreateSettingsSet {
            get {
                return ResourceManager.GetString("mesCreateSettingsSet", resourceCulture);
            }
        }

        internal static string mesDelete {
            get {
                return ResourceManager.GetString("mesDelete", resourceCulture);
            }
        }

        internal static string mesDeleteSetting {
            get {
                return ResourceManager.GetString("mesDeleteSetting", resourceCulture);
            }
        }

        internal static string mesDriveNotReady {
            get {
                return ResourceManager.GetString("mesDriveNotReady", resourceCulture);
            }
        }

        internal static string mesEditDetail {
            get {
                return ResourceManager.GetString("mesEditDetail", resourceCulture);
            }
        }

        internal static string mesEmptySourceFolder {
            get {
                return ResourceManager.GetString("mesEmptySourceFolder", resourceCulture);
            }
        }

        internal static string mesEmptyTargetFolder {
            get {
                return ResourceManager.GetString("mesEmptyTargetFolder", resourceCulture);
            }
        }

        internal static string mesError {
            get {
                return ResourceManager.GetString("mesError", resourceCulture);
            }
        }

        internal static string mesErrorReportFailed {
            get {
                return ResourceManager.GetString("mesErrorReportFailed", resourceCulture);
            }
        }

        internal static string mesErrorReportMask {
            get {
                return ResourceManager.GetString("mesErrorReportMask", resourceCulture);
            }
        }

        internal static string mesErrorReportTitle {
            get {
                return ResourceManager.GetString("mesErrorReportTitle", resourceCulture);
            }
        }

        internal static string mesExactMatch {
            get {
                return ResourceManager.GetString("mesExactMatch", resourceCulture);
            }
        }

        internal static string mesExit {
            get {
                return ResourceManager.GetString("mesExit", resourceCulture);
            }
        }

        internal static string mesFailedOpenSettingsSet {
            get {
                return ResourceManager.GetString("mesFailedOpenSettingsSet", resourceCulture);
            }
        }

        internal static string mesFileCopyFailed {
            get {
                return ResourceManager.GetString("mesFileCopyFailed", resourceCulture);
            }
        }

        internal static string mesFileExcludeCondition {
            get {
                return ResourceManager.GetString("mesFileExcludeCondition", resourceCulture);
            }
        }

        internal static string mesFolderExcludeCondition {
            get {
                return ResourceManager.GetString("mesFolderExcludeCondition", resourceCulture);
            }
        }

        internal static string mesFromTo {
            get {
                return ResourceManager.GetString("mesFromTo", resourceCulture);
            }
        }

        internal static string mesGroupBoxSetting {
            get {
                return ResourceManager.GetString("mesGroupBoxSetting", resourceCulture);
            }
        }

        internal static string mesGroupBoxSettingChanged {
            get {
                return ResourceManager.GetString("mesGroupBoxSettingChanged", resourceCulture);
            }
        }

        internal static string mesInputSource {
            get {
                return ResourceManager.GetString("mesInputSource", resourceCulture);
            }
        }

        internal static string mesInputTarget {
            get {
                return ResourceManager.GetString("mesInputTarget", resourceCulture);
            }
        }

        internal static string mesItems {
            get {
                return ResourceManager.GetString("mesItems", resourceCulture);
            }
        }

        internal static string mesKeep {
            get {
                return ResourceManager.GetString("mesKeep", resourceCulture);
            }
        }

        internal static string mesMaskSetting {
            get {
                return ResourceManager.GetString("mesMaskSetting", resourceCulture);
            }
        }

        internal static string mesNameTextbox {
            get {
                return ResourceManager.GetString("mesNameTextbox", resourceCulture);
            }
        }

        internal static string mesNoCheck {
            get {
                return ResourceManager.GetString("mesNoCheck", resourceCulture);
            }
        }

        internal static string mesNoSource {
            get {
                return ResourceManager.GetString("mesNoSource", resourceCulture);
            }
        }

        internal static string mesNoSyncFileDIr {
            get {
                return ResourceManager.GetString("mesNoSyncFileDIr", resourceCulture);
            }
        }

        internal static string mesNoTarget {
            get {
                return ResourceManager.GetString("mesNoTarget", resourceCulture);
            }
        }

        internal static string mesOpenFrom {
            get {
                return ResourceManager.GetString("mesOpenFrom", resourceCulture);
            }
        }

        internal static string mesOpenSetting {
            get {
                return ResourceManager.GetString("mesOpenSetting", resourceCulture);
            }
        }

        internal static string mesOpenSettingsSet {
            get {
                return ResourceManager.GetString("mesOpenSettingsSet", resourceCulture);
            }
        }

        internal static string mesOpenTo {
            get {
                return ResourceManager.GetString("mesOpenTo", resourceCulture);
            }
        }

        internal static string mesQuerySave {
            get {
                return ResourceManager.GetString("mesQuerySave", resourceCulture);
            }
        }

        internal static string mesQuerySettingChange {
            get {
                return ResourceManager.GetString("mesQuerySettingChange", resourceCulture);
            }
        }

        internal static string mesQueryWaitConnection {
            get {
                return ResourceManager.GetString("mesQueryWaitConnection", resourceCulture);
            }
        }

        internal static string mesRegularExpression {
            get {
                return ResourceManager.GetString("mesRegularExpression", resourceCulture);
            }
        }

        internal static string mesSaveAsSetting {
            get {
                return ResourceManager.GetString("mesSaveAsSetting", resourceCulture);
            }
        }

        internal static string mesSaveAsSettingsSet {
            get {
                return ResourceManager.GetString("mesSaveAsSettingsSet", resourceCulture);
            }
        }

        internal static string mesSaveSettingsSet {
            get {
                return ResourceManager.GetString("mesSaveSettingsSet", resourceCulture);
            }
        }

        internal static string mesSetDelete {
            get {
                return ResourceManager.GetString("mesSetDelete", resourceCulture);
            }
        }

        internal static string mesSetFromTo {
            get {
                return ResourceManager.GetString("mesSetFromTo", resourceCulture);
            }
        }

        internal static string mesSetKeepBoth {
            get {
                return ResourceManager.GetString("mesSetKeepBoth", resourceCulture);
            }
        }

        internal static string mesSettingDown {
            get {
                return ResourceManager.GetString("mesSettingDown", resourceCulture);
            }
        }

        internal static string mesSettingSetChanged {
            get {
                return ResourceManager.GetString("mesSettingSetChanged", resourceCulture);
            }
        }

        internal static string mesSettingUp {
            get {
                return ResourceManager.GetString("mesSettingUp", resourceCulture);
            }
        }

        internal static string mesSetToFrom {
            get {
                return ResourceManager.GetString("mesSetToFrom", resourceCulture);
            }
        }

        internal static string mesSharedFolderError {
            get {
                return ResourceManager.GetString("mesSharedFolderError", resourceCulture);
            }
        }

        internal static string mesShowFromProperty {
            get {
                return ResourceManager.GetString("mesShowFromProperty", resourceCulture);
            }
        }

        internal static string mesShowHelp {
            get {
                return ResourceManager.GetString("mesShowHelp", resourceCulture);
            }
        }

        internal static string mesShowToProperty {
            get {
                return ResourceManager.GetString("mesShowToProperty", resourceCulture);
            }
        }

        internal static string mesShowVersion {
            get {
                return ResourceManager.GetString("mesShowVersion", resourceCulture);
            }
        }

        internal static string mesSomeCopyFailed {
            get {
                return ResourceManager.GetString("mesSomeCopyFailed", resourceCulture);
            }
        }

        internal static string mesSource {
            get {
                return ResourceManager.GetString("mesSource", resourceCulture);
            }
        }

        internal static string mesSourceInfoFailed {
            get {
                return ResourceManager.GetString("mesSourceInfoFailed", resourceCulture);
            }
        }

        internal static string mesSourceSelect {
            get {
                return ResourceManager.GetString("mesSourceSelect", resourceCulture);
            }
        }

        internal static string mesSourceTextBox {
            get {
                return ResourceManager.GetString("mesSourceTextBox", resourceCulture);
            }
        }

        internal static string mesSpecifyName {
            get {
                return ResourceManager.GetString("mesSpecifyName", resourceCulture);
            }
        }

        internal static string mesSpecifySource {
            get {
                return ResourceManager.GetString("mesSpecifySource", resourceCulture);
            }
        }

        internal static string mesSpecifySyncTarget {
            get {
                return ResourceManager.GetString("mesSpecifySyncTarget", resourceCulture);
            }
        }

        internal static string mesSpecifyTarget {
            get {
                return ResourceManager.GetString("mesSpecifyTarget", resourceCulture);
            }
        }

        internal static string mesStartSync {
            get {
                return ResourceManager.GetString("mesStartSync", resourceCulture);
            }
        }

        internal static string mesSubFolderSync {
            get {
                return ResourceManager.GetString("mesSubFolderSync", resourceCulture);
            }
        }

        internal static string mesSyncFileWriteFailed {
            get {
                return ResourceManager.GetString("mesSyncFileWriteFailed", resourceCulture);
            }
        }

        internal static string mesTarget {
            get {
                return ResourceManager.GetString("mesTarget", resourceCulture);
            }
        }

        internal static string mesTargetCheckFailed {
            get {
                return ResourceManager.GetString("mesTargetCheckFailed", resourceCulture);
            }
        }

        internal static string mesTargetInfoFailed {
            get {
                return ResourceManager.GetString("mesTargetInfoFailed", resourceCulture);
            }
        }

        internal static string mesTargetSelect {
            get {
                return ResourceManager.GetString("mesTargetSelect", resourceCulture);
            }
        }

        internal static string mesTargetSetting {
            get {
                return ResourceManager.GetString("mesTargetSetting", resourceCulture);
            }
        }

        internal static string mesTargetTextBox {
            get {
                return ResourceManager.GetString("mesTargetTextBox", resourceCulture);
            }
        }

        internal static string mesToFrom {
            get {
                return ResourceManager.GetString("mesToFrom", resourceCulture);
            }
        }

        internal static string mesUpdateSetting {
            get {
                return ResourceManager.GetString("mesUpdateSetting", resourceCulture);
            }
        }

        internal static string mesWildcard {
            get {
                return ResourceManager.GetString("mesWildcard", resourceCulture);
            }
        }

        internal static System.Drawing.Bitmap Right_15 {
            get {
                object obj = ResourceManager.GetObject("Right_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap Right_2 {
            get {
                object obj = ResourceManager.GetObject("Right_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RightOpen_15 {
            get {
                object obj = ResourceManager.GetObject("RightOpen_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RightOpen_2 {
            get {
                object obj = ResourceManager.GetObject("RightOpen_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RightProperty_15 {
            get {
                object obj = ResourceManager.GetObject("RightProperty_15", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }

        internal static System.Drawing.Bitmap RightProperty_2 {
            get {
                object obj = ResourceManager.GetObject("RightProperty_2", resourceCulture);
                return ((System.Drawing.Bitmap)(obj));
            }
        }
    }
}
