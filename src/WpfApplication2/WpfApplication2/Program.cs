/*
 * Builds a titled window holding UserControl1 and runs a WPF Application on it until the window
 * closes.
 */
using System;
using System.Windows;
using WpfControlLibrary2;

namespace WpfApplication2
{
    /// <summary>
    /// Hosts UserControl1 in a window.
    /// </summary>
    static class Program
    {
        /// <summary>
        /// WPF requires the UI thread to be a single-threaded apartment.
        /// </summary>
        [STAThread]
        static void Main()
        {
            Window window = new Window();
            window.Title = "WpfApplication2";
            window.Content = new UserControl1();
            new Application().Run(window);
        }
    }
}
