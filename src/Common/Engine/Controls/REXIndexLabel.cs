using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace REX.Common.Engine.Controls
{
  /// <summary>
  /// Label maintaining '^' and '{' '}' markup to contain superscript lines and text.
  /// </summary>  
  public class REXIndexLabel : Label
  {
    /// <summary>
    /// _left_align
    /// </summary> 
    private bool _left_align;

    /// <summary>
    /// Gets or sets the LeftAlign property.
    /// </summary>  
    /// <value>
    /// The type of the align.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("Appearance")]
    [Description("describes text align (right and left available)")]
    public bool LeftAlign
    {
      get { return _left_align; }
      set
      {
        _left_align = value;
        this.Invalidate();
      }
    }

    /// <summary>
    /// Gets or sets the text.
    /// </summary>  
    /// <value>
    /// The text.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    public override string Text
    {
      get
      {
        return base.Text;
      }
      set
      {
        // The check is for the two-character sequence backslash-n, not a real newline. Such text
        // is rejected by throwing.
        if (value != null && value.Contains("\\n"))
          throw new Exception("Break line not valid");
        else
          base.Text = value;
      }
    }

    /// <summary>
    /// Gets or sets a value indicating whether this <see cref="REXIndexLabel"/> is autosize.
    /// </summary>
    /// <value>
    ///   <c>true</c> if autosize; otherwise, <c>false</c>.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Browsable(false)]
    public override bool AutoSize
    {
      get { return base.AutoSize; }
      // Auto-sizing is always forced off, because the markup drawn in OnPaint does not match what
      // the base label would measure.
      set { base.AutoSize = false; }
    }

    /// <summary>
    /// Gets or sets the text alignment.
    /// </summary>
    /// <value>
    /// The text alignment.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Browsable(false)]
    public override ContentAlignment TextAlign
    {
      get { return base.TextAlign; }
      set { base.TextAlign = value; }
    }

    /// <summary>
    /// Gets or sets the IndexCoeff property.
    /// </summary>   
    /// <value>
    /// The proportion.
    /// </value>
    [DesignerSerializationVisibility(DesignerSerializationVisibility.Visible)]
    [Category("Appearance")]
    [Description("describes proportion between index and it's parent")]
    public double IndexCoeff
    {
      get { return this._IndexCoeff; }
      set
      {
        // The allowed range includes both ends, 0.1 and 1. With the default of 0.9, one nested
        // index is drawn at 90% of the parent height.
        if (value < 0.1 || value > 1)
          throw new Exception("Coeff must be (0.1;1)");
        else
        {
          _IndexCoeff = value;
          this.Invalidate();
        }
      }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="REXIndexLabel"/> class.
    /// </summary>    
    public REXIndexLabel()
    {
      this._IndexCoeff = 0.9;
      this.AutoSize = false;
    }

    /// <summary>
    /// _IndexCoeff
    /// </summary> 
    private double _IndexCoeff;

    /// <summary>
    /// Raises the <see cref="E:Paint" /> event.
    /// </summary>
    /// <param name="e">The <see cref="PaintEventArgs" /> instance containing the event data.</param>
    protected override void OnPaint(PaintEventArgs e)
    {
      // The first pass only measures, unless the text is left aligned. Right-aligned text is then
      // drawn again starting at Width minus the measured width.
      float measured_width = this.DrawTextAndGetWidth(e.Graphics, 0f,
          _left_align);
      //if text is should be right aligned
      if (!_left_align)
        this.DrawTextAndGetWidth(e.Graphics, base.Width - measured_width, true);
    }
    /// <summary>
    /// Draws or measures the marked-up text.
    /// </summary>
    /// <param name="g">
    /// Graphics
    /// </param>
    /// <param name="xstart">
    /// Where to start
    /// </param>
    /// <param name="draw">
    /// should be test... drawn instad of measure only
    /// </param>
    /// <returns>
    /// width of drawn text
    /// </returns>

    private float DrawTextAndGetWidth(Graphics g, float xstart, bool draw)
    {
      //construct char array of the text
      char[] chars = this.Text.ToCharArray();
      //operational vars
      float xpos = xstart;
      // ydynamic is the height of the current level. yprevtop is its top, starting centred and
      // then reset to the full font height by the next statement.
      float yprevtop, yprevheight, ydynamic;
      yprevtop =
          ydynamic =
          base.Height / 2 - (this.Font.Height / 2);
      yprevheight = ydynamic = this.Font.Height;

      //helper structures
      //markup helpers
      Stack<float> oldyprevtop, oldfonths;
      Stack<string> topdown;
      oldyprevtop = new Stack<float>();
      oldfonths = new Stack<float>();
      topdown = new Stack<string>();

      string stextbuffer = "";
      bool bSymbol = false;
      //iterate characters
      //  - draw if markup is followed...
      //  - store markup text if not
      for (int i = 0; i < chars.Length; i++)
      {
        yprevheight = ydynamic;
        float yprevpos = yprevtop;
        //if markup encountered
        if (chars[i] == '{')
        {
          //avoid out of range
          if (i >= chars.Length - 1) break;
          // Saves the level's height and top so the matching '}' can restore them exactly.
          oldfonths.Push(ydynamic);
          oldyprevtop.Push(yprevtop);

          //if superscript
          if (chars[i + 1] == '^')
          {
            // Superscript: move up one level height, then move down 0.8 of the reduced height.
            // With height 20 and coeff 0.9, top moves by -20+14.4 = -5.6.
            yprevtop -= ydynamic;
            ydynamic = (float)(this._IndexCoeff * ydynamic);
            yprevtop += (float)(ydynamic * 0.8);
            topdown.Push("^");
            //skip the ^
            i++;
          }
          else
          {
            // Subscript mirrors this: top moves by +20-14.4 = +5.6 at height 20.
            yprevtop += ydynamic;
            ydynamic = (float)(this._IndexCoeff * ydynamic);
            yprevtop -= (float)(ydynamic * 0.8);
            topdown.Push("{");
          }
          //flush the text collected before the markup
          if (stextbuffer == "")
            continue;
        }
        else if (chars[i] == '}')
        {
          //skip unpaired markup close
          if (topdown.Count == 0 && oldfonths.Count == 0)
            continue;
          string type = topdown.Pop();
          float oldfonth = oldfonths.Pop();
          float oldypos = oldyprevtop.Pop();
          if (type == "{")
          {
            yprevtop = oldypos; ydynamic = oldfonth;
            if (stextbuffer == "")
              continue;
          }
          if (type == "^")
          {
            yprevtop = oldypos; ydynamic = oldfonth;
            if (stextbuffer == "")
              continue;
          }
        }
        else if (chars[i] == '@')
        {
          // An '@' at the start of a run marks the next run for the Symbol font. After text, it
          // first flushes that text and then sets the flag.
          if (stextbuffer == "")
          {
            bSymbol = true;
            continue;
          }
          //if a text encountered... flush it...
        }
        else
        {
          stextbuffer += chars[i];

          // A plain character is buffered until markup arrives or the text ends. A Symbol run is
          // flushed after every single character.
          if (!(i >= chars.Length - 1 || bSymbol))
            continue;
        }
        Font drawfont = this.Font;
        // The font size scales with the level height. At one superscript level with coeff 0.9, a
        // 10pt font becomes 9pt.
        float fontSize = (((yprevheight / this.Font.Height) * this.Font.Size));
        if (bSymbol)
        {
          drawfont = new Font("Symbol", fontSize, this.Font.Style, this.Font.Unit);
          // Symbol glyphs are nudged upward by a size-dependent fraction of their point size.
          if (fontSize > 15.0F)
            yprevpos = (yprevpos - (float)(0.1 * fontSize));
          else
            if ((fontSize > 9.0F) && (fontSize <= 15.0F))
            yprevpos = (yprevpos - (float)(0.04 * fontSize));
          else
            yprevpos = (yprevpos - (float)(0.06 * fontSize));

          bSymbol = false;
        }
        else
        {
          drawfont = new Font(this.Font.Name, fontSize, this.Font.Style, this.Font.Unit);
        }
        float textWidth = (GetTextSize(stextbuffer, this,
            drawfont)).Width;
        string doubledText = "";
        for (int u = 0; u < 2; u++)
          doubledText += stextbuffer;
        float width_full = (GetTextSize(doubledText, this,
            drawfont)).Width;
        float width_reduced = (GetTextSize(stextbuffer, this,
            drawfont)).Width;
        // Half the width of the doubled string minus the single width removes the fixed padding
        // that MeasureString adds once per call. That correction is added to the advance.
        float width_correction = ((float)(width_full / 2.0) -
        width_reduced);

        Color drawcolor = this.Enabled == true ? this.ForeColor :
            SystemColors.GrayText;
        if (draw)
          using (SolidBrush brush = new SolidBrush(drawcolor))
            g.DrawString(stextbuffer, drawfont, brush,
              xpos, yprevpos);
        stextbuffer = "";

        if (chars[i] == '@')
          bSymbol = true;

        xpos += (textWidth + width_correction);
        drawfont.Dispose();
      }
      return xpos;
    }
    /// <summary>
    /// Gets Sizeof Text.
    /// </summary>
    /// <param name="in_Text">
    /// Text I.
    /// </param>
    /// <param name="in_c">
    /// Control C.
    /// </param>
    /// <param name="in_Font">
    /// Font F.
    /// </param>
    /// <returns>
    /// returns size of text.
    /// </returns>
    public static System.Drawing.SizeF GetTextSize
        (string in_Text, Control in_c, Font in_Font)
    {
      // Measures with the control's window graphics and default format. The StringFormat created
      // here is not passed to MeasureString.
      using (Graphics objGraphics = Graphics.FromHwnd(in_c.Handle))
      using (StringFormat objStringFormat = new StringFormat(StringFormat.GenericTypographic))
      {
        return objGraphics.MeasureString(in_Text, in_Font);
      }
    }
  }
}
