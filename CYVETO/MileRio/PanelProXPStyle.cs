namespace CYVETO.MileRio
{
  //=========================================================================================================================
  #region Class PanelProXPStyle ...
  public class PanelProXPStyle : System.Windows.Forms.Panel
  {
    private System.Drawing.Rectangle bckRectangle;

    /// <summary>
    /// Constructor pro PanelProXPStyle.
    /// </summary>
    public PanelProXPStyle()
    {
      //U nás nepoužíváme XP Style pro windows Xp Standart Gold a Blue, a proto testujeme jestli je 
      //aplikace na systému W2K_XPStyle nebo na XPStyle. Za další testujeme jestli tuto podmínku splňují 
      //i jejich UI controly.
      if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.XPStyle ||
        Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.W2K_XPStyle)
      {
        // Under the XP styles the 3D border is dropped and OnPaint draws its own frame instead.
        BorderStyle = System.Windows.Forms.BorderStyle.None;
        // One pixel of dock padding keeps docked children off the frame drawn in OnPaint.
        this.DockPadding.All = 1;
      }
      else
        BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
    }

    #region OnPaint(PaintEventArgs e)

    /// <summary>
    /// Metoda zajištujicí vykreslení vlastního zobrazení na ovládacím prvku typu panel.
    /// pokic aplikace poběží na systému W2K_XPStyle nebo XPStyle.
    /// </summary>
    /// <param name="e"> MileRio.PanelProXPStyle</param>
    protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
    {
      // The same style test as the constructor, so the drawn frame and the removed border always
      // go together.
      if (Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.XPStyle ||
        Enviroment.VisualStyleClient == Enviroment.VisualStyleEnum.W2K_XPStyle)
      {
        int width = this.Width;
        // Width and height are clamped to at least 1 so the rectangle never has zero or negative
        // size while the panel is collapsed.
        if (width <= 0) width = 1;
        int height = this.Height;
        if (height <= 0) height = 1;
        bckRectangle = new System.Drawing.Rectangle(0, 0, width, height);
        // A 2-pixel pen centred on the rectangle edge only shows about its inner half, so the
        // frame looks 1 pixel wide.
        System.Drawing.Pen pen = new System.Drawing.Pen(System.Drawing.Color.SteelBlue, 2);
        e.Graphics.DrawRectangle(pen, bckRectangle);
      }
      else
        base.OnPaint(e);
    }

    #endregion
  }
  #endregion
  //=========================================================================================================================

}
