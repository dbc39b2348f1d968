// This project's own replacement for Microsoft's Small Basic library: the text window, which this program never shows.
namespace Microsoft.SmallBasic.Library
{
  public static class TextWindow
  {
    /// <summary>
    /// Empty here, while Small Basic waits for a key when the text window is open.
    /// </summary>
    public static void PauseIfVisible()
    {
    }
  }
}
