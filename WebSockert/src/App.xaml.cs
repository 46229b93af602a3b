using System.Windows;

namespace WebSockert
{
    /// <summary>
    /// 程序入口：启动后打开MainWindow
    /// </summary>
    public partial class App : Application
    {
    }
}
