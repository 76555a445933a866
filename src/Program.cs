using System;
using System.Windows.Forms;

namespace FractalExplorer
{
  static class Program
  {
    /// <summary>
    /// Windows Forms needs a single-threaded apartment on the UI thread.
    /// </summary>
    [STAThread]
    public static void Main()
    {
      // The application opens on VonKoch4, not on Padure.
      Application.Run(new VonKoch4());

    }//Main
  }//Program
}//FractalExplorer
