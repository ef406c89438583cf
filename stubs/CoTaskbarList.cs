// Stand-in for the shell's TaskbarList COM object, which is not on this machine.
// It keeps the progress state and value last set instead of drawing them on a taskbar button.
using System;

namespace MulSync
{
    public class CoTaskbarList : ITaskbarList3
    {
        public TBPFLAG ProgressState { get; private set; }
        public ulong ProgressCompleted { get; private set; }
        public ulong ProgressTotal { get; private set; }

        public void HrInit() { }
        public void AddTab(IntPtr hWnd) { }
        public void DeleteTab(IntPtr hWnd) { }
        public void ActivateTab(IntPtr hWnd) { }
        public void SetActiveAlt(IntPtr hWnd) { }
        public void MarkFullscreenWindow(IntPtr hWnd, bool fFullscreen) { }

        public void SetProgressValue(IntPtr hWnd, ulong ullCompleted, ulong ullTotal)
        {
            ProgressCompleted = ullCompleted;
            ProgressTotal = ullTotal;
        }

        public void SetProgressState(IntPtr hWnd, TBPFLAG tbpFlags)
        {
            ProgressState = tbpFlags;
        }
    }
}
