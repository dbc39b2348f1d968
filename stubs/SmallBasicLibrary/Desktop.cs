// This project's own replacement for Microsoft's Small Basic library: the size of the primary screen.
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library
{
  public static class Desktop
  {
    public static Primitive Width => Screen.PrimaryScreen.Bounds.Width;

    public static Primitive Height => Screen.PrimaryScreen.Bounds.Height;
  }
}
