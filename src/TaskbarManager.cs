using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Security.Permissions;
using System.Windows.Forms;

namespace MulSync
{
    /// <summary>
    /// The values are bit flags matching the native taskbar progress states, so they must not be
    /// renumbered.
    /// </summary>
    public enum TBPFLAG
    {
        /// No progress is displayed.
        TBPF_NOPROGRESS = 0,

        /// The progress is indeterminate (marquee).
        TBPF_INDETERMINATE = 0x1,

        /// Normal progress is displayed.
        TBPF_NORMAL = 0x2,

        /// An error occurred (red).
        TBPF_ERROR = 0x4,

        /// The operation is paused (yellow).
        TBPF_PAUSED = 0x8
    };

    public enum THUMBBUTTONMASK
    {
        THB_BITMAP = 0x1,
        THB_ICON = 0x2,
        THB_TOOLTIP = 0x4,
        THB_FLAGS = 0x8
    }

    /// <summary>
    /// ITaskbarList interface declaration IID_ITaskbarList
    /// </summary>
    [ComImport()]
    [Guid("56FDF342-FD6D-11d0-958A-006097C9A090")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskbarList
    {
        /// <summary>
        /// HrInit must be called before any other method on this interface.
        /// </summary>
        void HrInit();
        void AddTab(IntPtr hWnd);
        void DeleteTab(IntPtr hWnd);
        void ActivateTab(IntPtr hWnd);
        void SetActiveAlt(IntPtr hWnd);
    }

    /// <summary>
    /// ITaskbarList3 interface declaration IID_ITaskbarList3. COM lays out the members of
    /// ITaskbarList and ITaskbarList2 first, so they are repeated here in vtable order, up to the
    /// progress members
    /// </summary>
    [ComImport()]
    [Guid("EA1AFB91-9E28-4B86-90E9-9E9F8A5EEFAF")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    public interface ITaskbarList3
    {
        void HrInit();
        void AddTab(IntPtr hWnd);
        void DeleteTab(IntPtr hWnd);
        void ActivateTab(IntPtr hWnd);
        void SetActiveAlt(IntPtr hWnd);
        void MarkFullscreenWindow(IntPtr hWnd, [MarshalAs(UnmanagedType.Bool)] bool fFullscreen);
        void SetProgressValue(IntPtr hWnd, ulong ullCompleted, ulong ullTotal);
        void SetProgressState(IntPtr hWnd, TBPFLAG tbpFlags);
    }

    internal enum SettingChangeResult
    {
        settingChanged,
        notChanged,
        changeError,
    }

    public enum SyncTargetCheckStatus
    {
        Ok = 0,
        NotConnectAborted = 1,
        WriteFailed = 2,
        Cancelled = 3,
        CheckFailed = 4,
    }

    public enum SyncSettingWriteStatus
    {
        Ok = 0,
        DirectoryNotFound = 1,
        WriteFailed = 2,
    }

    public enum SyncExecuteStatus
    {
        Ok = 0,
        NotCheckedAborted = 1,
        IOFailed = 2,
        Cancelled = 3,
    }

    /// <summary>
    /// SyncAction An enumeration name Action
    /// </summary>
    public enum SyncAction
    {
        NotSet = -1,  // remmmber Option name!
        /// <summary> Copy to Source </summary>
        ToSource = 0,    // remmmber Option name!
        /// <summary> Copy to Destination </summary>
        ToDestination,   // remmmber Option name!
        /// <summary> CreateSource </summary>
        CreateSource,    // remmmber Option name!
        /// <summary> CreateDestination </summary>
        CreateDestination,   // remmmber Option name!
        /// <summary> Confrict </summary>
        Confrict,    // remmmber Option name!
        /// <summary> NoAction </summary>
        NoAction,    // remmmber Option name!
        Delete,  // remmmber Option name!
    }

    /// <summary>
    /// The fields keep left, top, right, bottom order so the layout matches the native RECT when
    /// marshalled.
    /// </summary>
    public struct RECT
    {
        private int left;
        private int top;
        private int right;
        private int bottom;
    }
}
