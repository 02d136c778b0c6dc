// Stand-in for DevExpress WinForms, which no registry serves, and its Windows taskbar.
namespace DevExpress.XtraBars
{
    public class BarAndDockingController
    {
        public static BarAndDockingController Default { get; } = new();
    }
}

namespace DevExpress.Utils.Taskbar.Core
{
    public static class TaskbarAssistantCore
    {
        public static void Initialize()
        {
        }
    }
}
