// Stand-in for the Windows API Code Pack's TaskbarManager: there is no Windows taskbar here, so it
// keeps the progress that the viewer sets and shows it nowhere.
namespace Microsoft.WindowsAPICodePack.Taskbar
{
    public enum TaskbarProgressBarState { NoProgress = 0, Indeterminate = 1, Normal = 2, Error = 4, Paused = 8 }

    public class TaskbarManager
    {
        public static TaskbarManager Instance { get; } = new TaskbarManager();

        public int Value { get; private set; }
        public int Maximum { get; private set; }
        public TaskbarProgressBarState State { get; private set; }

        public void SetProgressValue(int currentValue, int maximumValue)
        {
            Value = currentValue;
            Maximum = maximumValue;
            State = TaskbarProgressBarState.Normal;
        }

        public void SetProgressState(TaskbarProgressBarState state)
        {
            State = state;
        }
    }
}
