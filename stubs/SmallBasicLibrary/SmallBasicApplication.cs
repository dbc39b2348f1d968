// This project's own replacement for Microsoft's Small Basic library: the start and end of a program.
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library.Internal
{
  public static class SmallBasicApplication
  {
    public static void BeginProgram()
    {
    }

    // Runs the graphics window's message loop while it is open.
    public static void EndProgram()
    {
      if (GraphicsWindow.Window.Visible)
      {
        Application.Run(GraphicsWindow.Window);
      }
    }
  }
}
