/*
 * Plays a background track while the window is in the foreground, and asks before the window
 * closes. The constructor wires four window events. Loaded sets the media source, fills the date
 * box and starts playback. Deactivated pauses and Activated resumes, and both use the shared
 * isPlaying flag so each acts only when the state must change. Closing shows an OK/Cancel prompt
 * and stops the close when Cancel is chosen.
 */
using System;
using System.Windows;
using System.Windows.Controls;

namespace WpfApplication1
{
    /// <summary>
    /// Interaction logic for Window1.xaml
    /// </summary>
    public partial class Window1 : System.Windows.Window
    {
        /// <summary>
        /// The handlers track playback in this flag themselves instead of asking the player, so
        /// every Play and Pause call must update it too.
        /// </summary>
        bool isPlaying = false; // 声明isPlaying变量，表示当前音乐是否正在播放

        public Window1()
        {
            // This must run first so that myMedia and txtDate exist before any handler touches
            // them.
            InitializeComponent();

            // 为Window的Loaded事件添加事件处理器
            this.Loaded +=new RoutedEventHandler(Window_Loaded); 

            //为Window的Deactivated事件添加事件处理器
            Deactivated += new EventHandler(Window_Deactivated); 

            //为Window的Activated事件添加事件处理器
            Activated += new EventHandler(Window_Activated);

            //为Window的Closing事件添加事件处理器 
            Closing += new System.ComponentModel.CancelEventHandler(Window_Closing);
        }

        //当窗口加载完成时要执行的操作       

        private void Window_Loaded (object sender, RoutedEventArgs e)
        {
             //设置背景音乐文件的路径
             myMedia.Source = new Uri(@"D:\没有你的每一天.wma",UriKind.Absolute );

             //设置文本框显示系统当前日期
             txtDate.Text = System.DateTime.Now.ToString("yyyy-MM-dd");

             myMedia.Play();   //播放背景音乐
             isPlaying = true;         //isPlaying的值为true，表示正在播放
        }

        //Window被激活时执行的操作

        private void Window_Activated(object sender, EventArgs e)
        {
             if (!isPlaying)        //检测isPlaying的值是否为false，如果是false，则说明音乐是暂停状态
             {
                 // Because Deactivated pauses instead of stopping, this call resumes from the
                 // paused position.
                 myMedia.Play();    //播放音乐
                 isPlaying = true;  //isPlaying的值为true，表示正在播放
             }
        }

        //Window失去焦点时执行的操作
        private void Window_Deactivated(object sender, EventArgs e)
        {
            if (isPlaying)         //检测isPlaying的值是否为true，如果是true，则说明音乐正在播放

             {
                 myMedia.Pause();     //暂停音乐，注意是Pause方法，不是Stop
                 isPlaying = false;   //isPlaying的值为false，表示正在暂停
             }

        }

        //Window关闭时

        private void Window_Closing(object sender, System.ComponentModel.CancelEventArgs e)
        {
            String msg = "Quit the application?";    //消息框中显示的内容
            String title = "System Information";     //消息框的标题
            MessageBoxButton msgBox = MessageBoxButton.OKCancel;  //消息框中显示的按钮
            MessageBoxImage msgImage = MessageBoxImage.Question; //消息框中显示的图标
            MessageBoxResult result=MessageBox.Show (msg,title,msgBox,msgImage);  //打开消息框
            
            // Any result other than Cancel leaves e.Cancel unchanged, so the window goes on
            // closing.
            if (result==MessageBoxResult.Cancel )  //如果单击了消息框中的Cancel按钮
             {
                 e.Cancel =true;      //不关闭窗口，继续程序的执行
             }

        }

    }

}
