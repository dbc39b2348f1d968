using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

// Drives the program's own window: types into its boxes, clicks its buttons, reads the boxes back.
public class SmallBasicProgramTests
{
  private static readonly string[] Fields = { "Price", "Margin", "Profit", "Markup", "Cost" };

  // These five values agree: any two of them give the other three.
  private static readonly string[] Agreed = { "500", "60", "300", "150", "200" };

  private static readonly Form Window;

  static SmallBasicProgramTests()
  {
    _SmallBasicProgram.initializeprogram();
    // Every test shares this one window, which the static constructor builds once and finds by its
    // title.
    Window = Application.OpenForms.Cast<Form>().Single(form => form.Text == "SB PRICE CALCULATOR");
  }

  /// <summary>
  /// Type depends on the boxes coming in the order they were added, matching Fields index for
  /// index.
  /// </summary>
  private static TextBox[] Boxes => Window.Controls.OfType<TextBox>().ToArray();

  // Empties all boxes, then types the agreed value into each of the fields named.
  private static void Type(params string[] fields)
  {
    Array.ForEach(Boxes, box => box.Text = "");
    foreach (int index in fields.Select(field => Array.IndexOf(Fields, field)))
    {
      Boxes[index].Text = Agreed[index];
    }
  }

  // Clicks the button and closes the message box that the click shows; returns its title, or null when none shows.
  private static string Click(string caption)
  {
    string title = null;
    // PerformClick does not return while a message box is open, so this timer closes the box by
    // ticking inside that box's message loop.
    using (var timer = new Timer { Interval = 100 })
    {
      timer.Tick += (sender, e) =>
      {
        Form message = Application.OpenForms.Cast<Form>().FirstOrDefault(form => form != Window && form.Visible);
        if (message != null)
        {
          timer.Stop();
          title = message.Text;
          message.Close();
        }
      };
      timer.Start();
      // The timer is stopped once it finds the message box, so title stays null when the click
      // shows none.
      Window.Controls.OfType<Button>().Single(button => button.Text == caption).PerformClick();
    }
    return title;
  }

  /// <summary>
  /// Covers every pair except Margin with Markup. For example, Price 500 and Margin 60 give Profit
  /// 300, Cost 200 and Markup 150.
  /// </summary>
  [Theory]
  [InlineData("Price", "Margin")]
  [InlineData("Price", "Profit")]
  [InlineData("Price", "Markup")]
  [InlineData("Price", "Cost")]
  [InlineData("Margin", "Profit")]
  [InlineData("Margin", "Cost")]
  [InlineData("Profit", "Markup")]
  [InlineData("Profit", "Cost")]
  [InlineData("Markup", "Cost")]
  public void CalculateFillsTheOtherThreeFields(string first, string second)
  {
    Type(first, second);

    Assert.Null(Click("CALCULATE"));
    Assert.Equal(Agreed, Boxes.Select(box => box.Text));
  }

  [Theory]
  [InlineData("Price")]
  [InlineData("Margin", "Markup")]
  public void CalculateRefusesOneValueOrMarginWithMarkup(params string[] fields)
  {
    Type(fields);

    Assert.Equal("Entry Error", Click("CALCULATE"));
    // A refused entry also empties every box.
    Assert.All(Boxes, box => Assert.Equal("", box.Text));
  }

  [Fact]
  public void ResetEmptiesAllFields()
  {
    Type(Fields);

    Assert.Null(Click("RESET"));
    Assert.All(Boxes, box => Assert.Equal("", box.Text));
  }

  [Fact]
  public void HelpShowsItsMessage()
  {
    Assert.Equal("Price Calc Help", Click("?"));
  }
}
