/*
 * Builds a Small Basic price calculator window with five text boxes (price, margin, profit,
 * markup, cost) and help, reset and calculate buttons, all routed through one click handler. On
 * calculate, getcalctype reads every box into the str fields, counts the non-empty ones and joins
 * their names in the fixed order Price, Margin, Profit, Markup, Cost into a key. calculate then
 * dispatches on that key to a formula routine that derives the three missing values and writes
 * them back into their boxes. getcalctype must run before any formula routine, because those
 * routines read the str fields it fills.
 */
using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

  internal  sealed class  _SmallBasicProgram
  {
    private static Primitive txtprice;
    
    private static Primitive txtmargin;
    
    private static Primitive txtprofit;
    
    private static Primitive txtmarkup;
    
    private static Primitive txtcost;
    
    private static Primitive btnhelp;
    
    private static Primitive btnreset;
    
    private static Primitive btncalculate;
    
    /// <summary>
    /// Number of non-empty boxes from the last getcalctype call; calculate goes on only when it is
    /// exactly 2.
    /// </summary>
    private static Primitive intvaluecount;
    
    /// <summary>
    /// Key made from the names of the non-empty boxes in fixed order; for example, price and cost
    /// filled gives "PriceCost".
    /// </summary>
    private static Primitive strcalctype;
    
    /// <summary>
    /// Raw box text; the calc routines do Primitive arithmetic directly on these and treat the text
    /// as numbers.
    /// </summary>
    private static Primitive strprice;
    
    private static Primitive strmargin;
    
    private static Primitive strprofit;
    
    private static Primitive strmarkup;
    
    private static Primitive strcost;
    
    /// <summary>
    /// Results from the most recent calc routine, kept in static fields rather than locals.
    /// </summary>
    private static Primitive profit;
    
    private static Primitive markup;
    
    private static Primitive cost;
    
    private static Primitive margin;
    
    private static Primitive price;
    
    internal static void  _Main()
    {
      SmallBasicApplication.BeginProgram();
      initializeprogram();
      TextWindow.PauseIfVisible();
      SmallBasicApplication.EndProgram();
    }
    
    internal static void  initializeprogram()
    {
      // Centres using the window size at this point, because Width and Height are only assigned
      // further down.
      GraphicsWindow.Left = 0.5 * (Desktop.Width - GraphicsWindow.Width);
      GraphicsWindow.Top = 0.5 * (Desktop.Height - GraphicsWindow.Height);
      GraphicsWindow.Show();
      // Background color
      GraphicsWindow.BackgroundColor = "DarkBlue";
      GraphicsWindow.Title = "SB PRICE CALCULATOR";
      GraphicsWindow.Width = 340;
      GraphicsWindow.Height = 300;
      GraphicsWindow.FontSize = 20;
      GraphicsWindow.BrushColor = "Yellow";
      GraphicsWindow.DrawText(10, 20, "      PRICE($):");
      GraphicsWindow.DrawText(10, 60, "MARGIN(%):");
      GraphicsWindow.DrawText(10, 100, "    PROFIT($):");
      GraphicsWindow.DrawText(10, 140, "MARKUP(%):");
      GraphicsWindow.DrawText(10, 180, "        COST($):");
      // The brush colour is changed before each control is added, so each one is created with its
      // own colour.
      GraphicsWindow.BrushColor = "Black";
      txtprice = Controls.AddTextBox(160, 20);
      txtmargin = Controls.AddTextBox(160, 60);
      txtprofit = Controls.AddTextBox(160, 100);
      txtmarkup = Controls.AddTextBox(160, 140);
      txtcost = Controls.AddTextBox(160, 180);
      GraphicsWindow.BrushColor = "Blue";
      btnhelp = Controls.AddButton("?", 20, 240);
      GraphicsWindow.BrushColor = "Red";
      btnreset = Controls.AddButton("RESET", 80, 240);
      GraphicsWindow.BrushColor = "Green";
      btncalculate = Controls.AddButton("CALCULATE", 190, 240);
      // Registered after every control exists, so the handler's comparisons against the button
      // fields see assigned values.
      Controls.ButtonClicked += buttoneventhandler;
    }
    
    internal static void  buttoneventhandler()
    {
      // A click on anything other than these three buttons falls through every branch and does
      // nothing.
      if (Controls.LastClickedButton == btncalculate)
      {
        calculate();
      }
      else
      {
        if (Controls.LastClickedButton == btnreset)
        {
          formreset();
        }
        else
        {
          if (Controls.LastClickedButton == btnhelp)
          {
            GraphicsWindow.ShowMessage("Enter any 2 values (except Markup and Margin together) and click CALCULATE to see all other values.", "Price Calc Help");
          }
        }
      }
    }
    
    internal static void  formreset()
    {
      // Clears all five boxes; calculate also calls this after an invalid entry, so the user
      // starts over.
      Controls.SetTextBoxText(txtprice, "");
      Controls.SetTextBoxText(txtmargin, "");
      Controls.SetTextBoxText(txtprofit, "");
      Controls.SetTextBoxText(txtmarkup, "");
      Controls.SetTextBoxText(txtcost, "");
    }
    
    internal static void  calculate()
    {
      // Refreshes the str fields, the count and the key from the boxes before the count is
      // checked.
      getcalctype();
      // Any count other than 2, including zero or three or more, shows an error and clears every
      // box.
      if (intvaluecount != 2)
      {
        GraphicsWindow.ShowMessage("There must be exactly 2 values entered to complete calculation", "Entry Error");
        formreset();
      }
      else
      {
        if (strcalctype == "PriceMargin")
        {
          calcpricemargin();
        }
        else
        {
          if (strcalctype == "PriceProfit")
          {
            calcpriceprofit();
          }
          else
          {
            if (strcalctype == "PriceMarkup")
            {
              calcpricemarkup();
            }
            else
            {
              if (strcalctype == "PriceCost")
              {
                calcpricecost();
              }
              else
              {
                if (strcalctype == "MarginProfit")
                {
                  calcmarginprofit();
                }
                else
                {
                  // Both values are percentages, so no dollar amount is given and price, profit
                  // and cost cannot be fixed. With exactly two values the key is one of ten pairs;
                  // this is the only pair without a formula.
                  if (strcalctype == "MarginMarkup")
                  {
                    GraphicsWindow.ShowMessage("Margin and Markup alone cannot be used for calculation, Enter one OR the other and any other single value for a valid calculation.", "Entry Error");
                    formreset();
                  }
                  else
                  {
                    if (strcalctype == "MarginCost")
                    {
                      calcmargincost();
                    }
                    else
                    {
                      if (strcalctype == "ProfitMarkup")
                      {
                        calcprofitmarkup();
                      }
                      else
                      {
                        if (strcalctype == "ProfitCost")
                        {
                          calcprofitcost();
                        }
                        else
                        {
                          if (strcalctype == "MarkupCost")
                          {
                            calcmarkupcost();
                          }
                        }
                      }
                    }
                  }
                }
              }
            }
          }
        }
      }
    }
    
    internal static void  getcalctype()
    {
      // Reset on every call so an earlier click's key and count don't carry over.
      strcalctype = "";
      intvaluecount = 0;
      strprice = Controls.GetTextBoxText(txtprice);
      strmargin = Controls.GetTextBoxText(txtmargin);
      strprofit = Controls.GetTextBoxText(txtprofit);
      strmarkup = Controls.GetTextBoxText(txtmarkup);
      strcost = Controls.GetTextBoxText(txtcost);
      // A box holding only spaces is not equal to "" and still counts as entered; Price is
      // assigned rather than appended because it always comes first.
      if (strprice != "")
      {
        strcalctype = "Price";
        intvaluecount = intvaluecount + 1;
      }
      if (strmargin != "")
      {
        strcalctype = strcalctype + "Margin";
        intvaluecount = intvaluecount + 1;
      }
      if (strprofit != "")
      {
        strcalctype = strcalctype + "Profit";
        intvaluecount = intvaluecount + 1;
      }
      if (strmarkup != "")
      {
        strcalctype = strcalctype + "Markup";
        intvaluecount = intvaluecount + 1;
      }
      if (strcost != "")
      {
        strcalctype = strcalctype + "Cost";
        intvaluecount = intvaluecount + 1;
      }
    }
    
    internal static void  calcpricemargin()
    {
      profit = 0;
      markup = 0;
      cost = 0;
      // Calc P&L from Price and Margin
      margin = (strmargin / 100);
      profit = (strprice * margin);
      cost = (strprice - profit);
      markup = ((profit / cost) * 100);
      // Only the three derived boxes are written; the two entered boxes keep the user's text.
      Controls.SetTextBoxText(txtprofit, profit);
      Controls.SetTextBoxText(txtmarkup, markup);
      Controls.SetTextBoxText(txtcost, cost);
    }
    
    internal static void  calcpriceprofit()
    {
      margin = 0;
      markup = 0;
      cost = 0;
      // Example: price 100, profit 20 gives cost 80, markup 25 and margin 20.
      cost = (strprice - strprofit);
      markup = ((strprofit / cost) * 100);
      margin = ((strprofit / strprice) * 100);
      Controls.SetTextBoxText(txtmargin, margin);
      Controls.SetTextBoxText(txtmarkup, markup);
      Controls.SetTextBoxText(txtcost, cost);
    }
    
    internal static void  calcpricemarkup()
    {
      profit = 0;
      margin = 0;
      cost = 0;
      // Inverts price = cost × (1 + markup/100). Example: price 120, markup 20 gives cost 100,
      // profit 20 and margin 16.67.
      cost = (strprice / (1 + (strmarkup / 100)));
      profit = (cost * (strmarkup / 100));
      margin = ((profit / strprice) * 100);
      Controls.SetTextBoxText(txtprofit, profit);
      Controls.SetTextBoxText(txtmargin, margin);
      Controls.SetTextBoxText(txtcost, cost);
    }
    
    internal static void  calcpricecost()
    {
      profit = 0;
      margin = 0;
      markup = 0;
      // Example: price 50, cost 40 gives profit 10, margin 20 and markup 25.
      profit = (strprice - strcost);
      margin = ((profit / strprice) * 100);
      markup = ((profit / strcost) * 100);
      Controls.SetTextBoxText(txtprofit, profit);
      Controls.SetTextBoxText(txtmargin, margin);
      Controls.SetTextBoxText(txtmarkup, markup);
    }
    
    internal static void  calcmarginprofit()
    {
      price = 0;
      markup = 0;
      cost = 0;
      // Calc P,M&C from Margin and Profit
      price = (strprofit / (strmargin / 100));
      cost = (price - strprofit);
      markup = ((strprofit / cost) * 100);
      Controls.SetTextBoxText(txtprice, price);
      Controls.SetTextBoxText(txtmarkup, markup);
      Controls.SetTextBoxText(txtcost, cost);
    }
    
    internal static void  calcmargincost()
    {
      price = 0;
      profit = 0;
      markup = 0;
      // With margin fraction m, price = cost/(1−m), so profit = cost·m/(1−m). Example: cost 75,
      // margin 25 gives 75 × 0.25/0.75 = 25, price 100 and markup 33.33.
      profit = (strcost * ((strmargin / 100) / (1 - (strmargin / 100))));
      price = (strcost + profit);
      markup = ((profit / strcost) * 100);
      Controls.SetTextBoxText(txtprice, price);
      Controls.SetTextBoxText(txtprofit, profit);
      Controls.SetTextBoxText(txtmarkup, markup);
    }
    
    internal static void  calcprofitmarkup()
    {
      price = 0;
      margin = 0;
      cost = 0;
      // Markup is profit as a share of cost, so cost = profit ÷ fraction. Example: profit 20,
      // markup 25 gives cost 80, price 100 and margin 20.
      cost = (strprofit / (strmarkup / 100));
      price = (cost + strprofit);
      margin = ((strprofit / price) * 100);
      Controls.SetTextBoxText(txtprice, price);
      Controls.SetTextBoxText(txtmargin, margin);
      Controls.SetTextBoxText(txtcost, cost);
    }
    
    internal static void  calcprofitcost()
    {
      price = 0;
      margin = 0;
      markup = 0;
      // Example: cost 80, profit 20 gives price 100, margin 20 and markup 25.
      price = (strcost + strprofit);
      margin = ((strprofit / price) * 100);
      markup = ((strprofit / strcost) * 100);
      Controls.SetTextBoxText(txtprice, price);
      Controls.SetTextBoxText(txtmargin, margin);
      Controls.SetTextBoxText(txtmarkup, markup);
    }
    
    internal static void  calcmarkupcost()
    {
      price = 0;
      margin = 0;
      profit = 0;
      // Example: cost 80, markup 25 gives price 100, profit 20 and margin 20.
      price = (strcost + (strcost * (strmarkup / 100)));
      profit = (price - strcost);
      margin = ((profit / price) * 100);
      Controls.SetTextBoxText(txtprice, price);
      Controls.SetTextBoxText(txtmargin, margin);
      Controls.SetTextBoxText(txtprofit, profit);
    }
  }
