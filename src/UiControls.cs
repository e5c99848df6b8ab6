/*
 * Owner-drawn dark WinForms controls that paint themselves with GDI+ from the shared Theme colours
 * and the Theme.RoundRect and Theme.DrawCheckBox helpers. Each control turns on user painting with
 * double buffering, tracks hover in its mouse enter and leave handlers, and calls Invalidate so
 * the next OnPaint shows the new state. StrategyCard and DarkTermList flip a Selected flag on left
 * click and then raise an event so the host can react. DarkTermList also scrolls itself, draws a
 * draggable thumb, and shows a per-row button that opens the terminal folder in Explorer. Its row
 * hit rectangles are computed in OnPaint and read by the mouse handlers, so hit-testing depends on
 * an earlier paint.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Text;
using System.IO;
using System.Windows.Forms;

// ============================================================
// 自绘控件（GDI+）：按钮 / 策略卡 / 终端列表 / 顶部栏 / 分区栏 / 底部栏
// ============================================================

internal class DarkButton : Control
{
    /// <summary>
    /// Picks the large filled style or the small outlined one; the font and height are set once in
    /// the constructor, so changing this later only changes the colours and corner radius.
    /// </summary>
    public bool Primary;
    /// <summary>
    /// Color.Empty means "use the theme"; on a primary button it replaces the fill even when
    /// hovered, and on a secondary button it recolours only the text.
    /// </summary>
    public Color CustomAccent = Color.Empty;   // 自定义主色
    bool hover;
    public DarkButton(string text, bool primary)
    {
        Text = text;
        Primary = primary;
        // Skipping the background erase and drawing into a back buffer avoids flicker, and
        // ResizeRedraw repaints the whole control when its size changes.
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
               | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Cursor = Cursors.Hand;
        Font = new Font("Microsoft YaHei UI", primary ? 10.5f : 8.6f, primary ? FontStyle.Bold : FontStyle.Regular);
        Height = primary ? 44 : 27;
    }
    protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
    protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        // One pixel is taken off the width and height so the 1px border on the right and bottom
        // edges lands inside the client area.
        Rectangle r = new Rectangle(0, 0, Width - 1, Height - 1);
        Color bg, bd, tc;
        // The disabled case is tested first, so it overrides both the primary style and
        // CustomAccent.
        if (!Enabled) { bg = Color.FromArgb(24, 28, 38); bd = Theme.BorderIdle; tc = Theme.TxtMuted; }
        else if (Primary)
        {
            bg = CustomAccent != Color.Empty ? CustomAccent : (hover ? Theme.EmeraldHv : Theme.Emerald);
            bd = bg; tc = Color.White;
        }
        else { bg = hover ? Theme.BtnHover : Theme.BtnBg; bd = hover ? Theme.BorderHover : Theme.BorderIdle; tc = (CustomAccent != Color.Empty ? CustomAccent : Theme.TxtSub); }
        using (GraphicsPath path = Theme.RoundRect(r, Primary ? 9 : 6))
        {
            using (SolidBrush b = new SolidBrush(bg)) g.FillPath(b, path);
            using (Pen p = new Pen(bd, 1f)) g.DrawPath(p, path);
        }
        // The text is centred in the full client rectangle, not in the inset border rectangle.
        TextRenderer.DrawText(g, Text, Font, new Rectangle(0, 0, Width, Height), tc,
            TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter | TextFormatFlags.SingleLine);
    }
}


// ============================================================
// 策略卡片
// ============================================================
internal class StrategyCard : Control
{
    /// <summary>
    /// Title, Version and ChartTag are read on every paint, so the entry must be set before the
    /// card is shown.
    /// </summary>
    public EaEntry Entry;
    public bool Selected;
    /// <summary>
    /// Raised after Selected has been flipped, so handlers already see the new value.
    /// </summary>
    public event EventHandler Toggled;
    bool hover;
    /// <summary>
    /// These static fonts are shared by all cards for the life of the process.
    /// </summary>
    static readonly Font FTitle = new Font("Microsoft YaHei UI", 9.8f, FontStyle.Bold);
    static readonly Font FVer = new Font("Segoe UI", 8.0f, FontStyle.Bold);
    static readonly Font FSub = new Font("Microsoft YaHei UI", 8.4f, FontStyle.Regular);

    public StrategyCard(EaEntry entry, bool selected)
    {
        Entry = entry; Selected = selected;
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
               | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        Cursor = Cursors.Hand; Height = 60;
    }
    protected override void OnMouseEnter(EventArgs e) { hover = true; Invalidate(); base.OnMouseEnter(e); }
    protected override void OnMouseLeave(EventArgs e) { hover = false; Invalidate(); base.OnMouseLeave(e); }
    protected override void OnMouseClick(MouseEventArgs e)
    {
        // Only the left button toggles the card; other buttons go straight to the base handler.
        if (e.Button == MouseButtons.Left) { Selected = !Selected; Invalidate(); if (Toggled != null) Toggled(this, EventArgs.Empty); }
        base.OnMouseClick(e);
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        // Inset by 1 and shrunk by 3 so the thicker 1.4px selected border is not clipped at the
        // edges.
        Rectangle r = new Rectangle(1, 1, Width - 3, Height - 3);
        Color bg = Selected ? (hover ? Theme.BgSelectedHv : Theme.BgSelected) : (hover ? Theme.BgCardHover : Theme.BgCard);
        Color bd = Selected ? Theme.Emerald : (hover ? Theme.BorderHover : Theme.BorderIdle);
        using (GraphicsPath path = Theme.RoundRect(r, 10))
        {
            using (SolidBrush b = new SolidBrush(bg)) g.FillPath(b, path);
            using (Pen p = new Pen(bd, Selected ? 1.4f : 1f)) g.DrawPath(p, path);
        }
        // Centres the 18px box vertically: with Height 60 it is drawn at y = (60 - 18) / 2 = 21.
        Theme.DrawCheckBox(g, 14, (Height - 18) / 2, 18, Selected);
        int x = 42;
        // The title is measured so the version badge can follow it; for example, a 120px title
        // puts the badge at x = 42 + 120 + 8 = 170, with a width of the version text plus 10.
        Size ts = TextRenderer.MeasureText(g, Entry.Title, FTitle, new Size(360, 24), TextFormatFlags.NoPadding);
        TextRenderer.DrawText(g, Entry.Title, FTitle, new Point(x, 10), Theme.TxtMain, TextFormatFlags.NoPadding);
        Size vs = TextRenderer.MeasureText(g, Entry.Version, FVer, new Size(100, 20), TextFormatFlags.NoPadding);
        Rectangle vr = new Rectangle(x + ts.Width + 8, 11, vs.Width + 10, 17);
        using (GraphicsPath vp = Theme.RoundRect(vr, 4))
        using (SolidBrush vb = new SolidBrush(Theme.SkyBg)) g.FillPath(vb, vp);
        TextRenderer.DrawText(g, Entry.Version, FVer, vr, Theme.SkyTxt, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
        // The chart tag turns light green while the card is selected.
        TextRenderer.DrawText(g, Entry.ChartTag, FSub, new Point(x, 33), (Selected ? Color.FromArgb(167, 243, 208) : Theme.TxtSub), TextFormatFlags.NoPadding);
    }
}


// ============================================================
// 可滚动的 MT5 终端列表（带选中态 + 按终端状态横标）
// ============================================================
internal class TermItem
{
    /// <summary>
    /// Bounds and OpenBtnRect are overwritten by DarkTermList on each paint, in client coordinates
    /// that already include the scroll offset.
    /// </summary>
    public Terminal Term;
    public bool Selected;
    /// <summary>
    /// A null or empty label hides the status badge on the row.
    /// </summary>
    public string StatusLabel = "待安装"; // 待安装 / 已安装 / 有更新 / 未安装（该EA）
    /// <summary>
    /// Only the colour depends on this: 1 is sky, 2 is emerald, 3 is rose, and any other value is
    /// muted.
    /// </summary>
    public int StatusKind;                  // 0待安装 / 1已安装 / 2有更新 / 3未安装
    public Rectangle Bounds;
    public Rectangle OpenBtnRect;
}

internal class DarkTermList : Control
{
    public event EventHandler SelectionChanged;
    /// <summary>
    /// The control is not notified when the host changes this list, so the host has to invalidate
    /// it afterwards.
    /// </summary>
    public readonly List<TermItem> Items = new List<TermItem>();
    public string EmptyHint = "未检测到 MT5，请点右上角「+ 添加目录」选择包含 MQL5 的文件夹";
    /// <summary>
    /// A pixel offset, kept between 0 and MaxScroll by ClampScroll.
    /// </summary>
    int scrollY = 0;
    int hoverIdx = -1;
    bool hoverOpen;
    /// <summary>
    /// Stays empty while there is nothing to scroll, so a press can never start a thumb drag then.
    /// </summary>
    Rectangle thumbRect = Rectangle.Empty;
    /// <summary>
    /// The mouse Y and scroll offset captured when a drag starts; later moves are measured from
    /// them.
    /// </summary>
    bool dragScroll; int dragStartY; int dragStartScroll;

    static readonly Font FName = new Font("Microsoft YaHei UI", 9.4f, FontStyle.Bold);
    static readonly Font FPath = new Font("Segoe UI", 8.1f, FontStyle.Regular);
    static readonly Font FTag = new Font("Microsoft YaHei UI", 8.0f, FontStyle.Bold);

    public DarkTermList()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw | ControlStyles.Selectable
               | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        BackColor = Theme.BgMain;
    }

    /// <summary>
    /// Each row is 50px tall plus an 8px gap, and 4px more covers the top and bottom margin; for
    /// example, 5 items give 5 * 58 + 4 = 294.
    /// </summary>
    int ContentHeight() { return Items.Count * 58 + 4; }
    /// <summary>
    /// With 294px of content in a 200px control this is 94; when everything fits it is 0.
    /// </summary>
    int MaxScroll() { return Math.Max(0, ContentHeight() - Height); }
    /// <summary>
    /// The lower bound is applied first, so a MaxScroll of 0 always leaves the offset at 0.
    /// </summary>
    void ClampScroll() { if (scrollY < 0) scrollY = 0; int m = MaxScroll(); if (scrollY > m) scrollY = m; }

    protected override void OnResize(EventArgs e) { ClampScroll(); Invalidate(); base.OnResize(e); }
    /// <summary>
    /// A positive delta (wheel away from the user) lowers the offset; one 120-unit notch moves
    /// 46px.
    /// </summary>
    protected override void OnMouseWheel(MouseEventArgs e) { scrollY -= (e.Delta / 120) * 46; ClampScroll(); Invalidate(); base.OnMouseWheel(e); }
    protected override void OnMouseMove(MouseEventArgs e)
    {
        // Thumb travel maps linearly onto the scroll range: with Height 200 and a 136px thumb the
        // track is 56, so dragging 28px with MaxScroll 94 adds 28 * 94 / 56 = 47.
        if (dragScroll) { int track = Math.Max(1, Height - thumbRect.Height - 8); int dy = e.Y - dragStartY; scrollY = dragStartScroll + (int)((double)dy * MaxScroll() / track); ClampScroll(); Invalidate(); return; }
        int idx = -1; bool ob = false;
        for (int i = 0; i < Items.Count; i++)
        {
            // Uses the Bounds from the last paint; the first row that contains the point wins.
            if (Items[i].Bounds.Contains(e.Location)) { idx = i; ob = Items[i].OpenBtnRect.Contains(e.Location); break; }
        }
        Cursor = (idx >= 0 || thumbRect.Contains(e.Location)) ? Cursors.Hand : Cursors.Default;
        // Repaints only when the hovered row or the hover state of its folder button changes, not
        // on every mouse move.
        if (idx != hoverIdx || ob != hoverOpen) { hoverIdx = idx; hoverOpen = ob; Invalidate(); }
        base.OnMouseMove(e);
    }
    protected override void OnMouseLeave(EventArgs e) { if (hoverIdx != -1 || hoverOpen) { hoverIdx = -1; hoverOpen = false; Invalidate(); } base.OnMouseLeave(e); }
    protected override void OnMouseDown(MouseEventArgs e)
    {
        // Taking focus lets the control, which is made Selectable, receive the wheel events that
        // scroll it.
        Focus();
        // A press on the thumb starts a drag and returns early, so the base MouseDown event is not
        // raised for it.
        if (e.Button == MouseButtons.Left && thumbRect.Contains(e.Location)) { dragScroll = true; dragStartY = e.Y; dragStartScroll = scrollY; return; }
        base.OnMouseDown(e);
    }
    protected override void OnMouseUp(MouseEventArgs e) { dragScroll = false; base.OnMouseUp(e); }
    protected override void OnMouseClick(MouseEventArgs e)
    {
        // While dragScroll is set, the click is not treated as a row toggle.
        if (e.Button == MouseButtons.Left && !dragScroll)
        {
            for (int i = 0; i < Items.Count; i++)
            {
                TermItem it = Items[i];
                if (!it.Bounds.Contains(e.Location)) continue;
                // The folder button lies inside the row bounds, so it is tested first, and
                // returning stops it from also toggling selection.
                if (it.OpenBtnRect.Contains(e.Location))     // 打开 MQL5\Experts 目录
                {
                    // Falls back to the terminal's data folder when MQL5\Experts does not exist;
                    // the quotes keep a path with spaces as one Explorer argument.
                    string ex = Path.Combine(it.Term.Data, "MQL5\\Experts");
                    try
                    {
                        string folder = Directory.Exists(ex) ? ex : it.Term.Data;
                        Process.Start("explorer.exe", "\"" + folder + "\"");
                    }
                    catch { }
                    return;
                }
                // Each click flips the row, repaints it and notifies the host; only the first row
                // that matches is handled.
                it.Selected = !it.Selected;
                Invalidate();
                if (SelectionChanged != null) SelectionChanged(this, EventArgs.Empty);
                return;
            }
        }
        // The base handler only runs when no row took the click.
        base.OnMouseClick(e);
    }

    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        g.Clear(Theme.BgMain);

        // With no items, only the centred hint is drawn, and the thumb is cleared so no drag can
        // start.
        if (Items.Count == 0)
        {
            TextRenderer.DrawText(g, EmptyHint, FPath, new Rectangle(20, 0, Width - 40, Height),
                Theme.TxtSub, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            thumbRect = Rectangle.Empty;
            return;
        }

        // Items may have shrunk since the last paint, so a stale scroll offset is clamped here.
        ClampScroll();
        int maxS = MaxScroll();
        // The right padding grows from 20 to 32 when a scrollbar is shown, so the rows stay clear
        // of the thumb at Width - 14.
        int rightPad = maxS > 0 ? 32 : 20;
        // Rows are never narrower than 260px, even if the control is narrower than that.
        int cw = Math.Max(260, Width - 20 - rightPad);
        for (int i = 0; i < Items.Count; i++)
        {
            TermItem it = Items[i];
            // For example, row 3 with scrollY 40 is drawn at y = 2 + 174 - 40 = 136.
            int y = 2 + i * 58 - scrollY;
            // Bounds is set before the visibility check, so rows that are not drawn still get
            // current hit rectangles.
            it.Bounds = new Rectangle(20, y, cw, 50);
            // Skips rows that lie wholly above the top or below the bottom of the control.
            if (y + 52 < 0 || y > Height) continue;
            bool hv = (i == hoverIdx);
            Color cb = it.Selected ? (hv ? Theme.BgSelectedHv : Theme.BgSelected) : (hv ? Theme.BgCardHover : Theme.BgCard);
            Color cbd = it.Selected ? Color.FromArgb(20, 130, 95) : (hv ? Theme.BorderHover : Theme.BorderIdle);
            using (GraphicsPath p = Theme.RoundRect(it.Bounds, 8))
            {
                using (SolidBrush b = new SolidBrush(cb)) g.FillPath(b, p);
                using (Pen pn = new Pen(cbd, 1f)) g.DrawPath(pn, p);
            }
            // Offsetting by 16 centres the 18px box in the 50px row.
            Theme.DrawCheckBox(g, it.Bounds.X + 14, y + 16, 18, it.Selected);
            int tx = it.Bounds.X + 42;
            Size ns = TextRenderer.MeasureText(g, it.Term.Name, FName, new Size(340, 22), TextFormatFlags.NoPadding);
            TextRenderer.DrawText(g, it.Term.Name, FName, new Point(tx, y + 7), Theme.TxtMain, TextFormatFlags.NoPadding);
            if (it.Term.Running)
            {
                // The fixed 54px running badge sits 8px after the measured terminal name.
                Rectangle rr = new Rectangle(tx + ns.Width + 8, y + 8, 54, 17);
                using (GraphicsPath rp = Theme.RoundRect(rr, 4))
                using (SolidBrush rb = new SolidBrush(Color.FromArgb(14, 48, 38))) g.FillPath(rb, rp);
                TextRenderer.DrawText(g, "● 运行中", FTag, rr, Theme.EmeraldTxt,
                    TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            }
            // The button sits 56px in from the row's right edge, and the 13px offset centres its
            // 24px height in the row.
            it.OpenBtnRect = new Rectangle(it.Bounds.Right - 56, y + 13, 44, 24);
            bool ohv = hv && hoverOpen;
            using (GraphicsPath bp = Theme.RoundRect(it.OpenBtnRect, 5))
            {
                using (SolidBrush b = new SolidBrush(ohv ? Theme.BtnHover : Theme.BtnBg)) g.FillPath(b, bp);
                using (Pen pn = new Pen(ohv ? Theme.BorderHover : Theme.BorderIdle, 1f)) g.DrawPath(pn, bp);
            }
            TextRenderer.DrawText(g, "目录", FPath, it.OpenBtnRect, Theme.TxtSub,
                TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
            // 按终端的状态横标（有针对所选EA的状态时显示）
            if (!string.IsNullOrEmpty(it.StatusLabel))
            {
                Color sc = it.StatusKind == 2 ? Theme.EmeraldTxt : (it.StatusKind == 1 ? Theme.SkyTxt : (it.StatusKind == 3 ? Color.FromArgb(251, 113, 133) : Theme.TxtMuted));
                Size sz = TextRenderer.MeasureText(g, it.StatusLabel, FTag, new Size(180, 20), TextFormatFlags.NoPadding);
                // Right-aligned 12px left of the folder button and centred vertically in the 50px
                // row.
                TextRenderer.DrawText(g, it.StatusLabel, FTag, new Point(it.OpenBtnRect.Left - sz.Width - 12, y + (50 - sz.Height) / 2), sc, TextFormatFlags.NoPadding);
            }
            // Leaves 110px before the button for the status label and never gives the path less
            // than 120px; long paths end in an ellipsis.
            int maxW = Math.Max(120, it.OpenBtnRect.Left - tx - 110);
            TextRenderer.DrawText(g, it.Term.Data, FPath, new Rectangle(tx, y + 27, maxW, 18), Theme.TxtMuted,
                TextFormatFlags.EndEllipsis | TextFormatFlags.NoPadding);
        }
        // A 14px fade at the bottom shows there is more content; its width of Width - 16 leaves
        // the thumb column unshaded.
        if (maxS > 0 && Height > 24)
        {
            Rectangle fr = new Rectangle(0, Height - 14, Width - 16, 14);
            using (LinearGradientBrush fb = new LinearGradientBrush(fr,
                Color.FromArgb(0, Theme.BgMain), Theme.BgMain, LinearGradientMode.Vertical))
                g.FillRectangle(fb, fr);
        }
        if (maxS > 0)
        {
            int ch = ContentHeight();
            // The thumb height is proportional to the visible fraction: 200 * 200 / 294 = 136 in
            // the earlier example, and never below 32.
            int thH = Math.Max(32, (int)((double)Height * Height / ch));
            // Continuing that example, a scrollY of 47 out of 94 places the thumb at 2 + (200 -
            // 136 - 4) * 0.5 = 32.
            int thY = 2 + (int)((Height - thH - 4) * ((double)scrollY / maxS));
            thumbRect = new Rectangle(Width - 14, thY, 6, thH);
            using (GraphicsPath tp = Theme.RoundRect(thumbRect, 3))
            using (SolidBrush tb = new SolidBrush(Theme.BorderHover)) g.FillPath(tb, tp);
        }
        else thumbRect = Rectangle.Empty;
    }
}


// ============================================================
// 自绘区块
// ============================================================
internal class HeaderBar : Control
{
    /// <summary>
    /// Drawn at 36x36 only when set.
    /// </summary>
    public Image Logo;
    public HeaderBar()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
               | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        BackColor = Theme.BgMain;
        Height = 62;
    }
    static readonly Font FBrand = new Font("Microsoft YaHei UI", 13f, FontStyle.Bold);
    static readonly Font FSub = new Font("Microsoft YaHei UI", 8.6f, FontStyle.Regular);
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.SmoothingMode = SmoothingMode.AntiAlias;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        g.Clear(Theme.BgMain);
        if (Logo != null) g.DrawImage(Logo, new Rectangle(20, 13, 36, 36));
        // The brand name and subtitle are fixed strings drawn to the right of the logo area.
        TextRenderer.DrawText(g, "示例科技", FBrand, new Point(66, 11), Theme.TxtMain, TextFormatFlags.NoPadding);
        TextRenderer.DrawText(g, "选择策略与目标 MT5 终端", FSub, new Point(67, 35), Theme.TxtSub, TextFormatFlags.NoPadding);
    }
}

internal class SectionBar : Control
{
    /// <summary>
    /// Read only in OnPaint, so after changing it the bar has to be invalidated.
    /// </summary>
    public string TitleText = "";
    static readonly Font FSec = new Font("Microsoft YaHei UI", 9.3f, FontStyle.Bold);
    public SectionBar(string t)
    {
        TitleText = t;
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
               | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        BackColor = Theme.BgMain;
        Height = 34;
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        g.Clear(Theme.BgMain);
        TextRenderer.DrawText(g, TitleText, FSec, new Point(20, 8), Theme.TxtMain, TextFormatFlags.NoPadding);
    }
}

internal class FooterBar : Control
{
    static readonly Font FHint = new Font("Microsoft YaHei UI", 8.5f, FontStyle.Regular);
    /// <summary>
    /// Read only in OnPaint; the host has to invalidate the bar after changing this or HintColor.
    /// </summary>
    public string HintText = "安装后在 MT5「导航器 → EA交易」右键刷新即可拖入图表";
    public Color HintColor = Theme.TxtSub;
    public FooterBar()
    {
        SetStyle(ControlStyles.UserPaint | ControlStyles.ResizeRedraw
               | ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer, true);
        BackColor = Theme.BgMain;
        Height = 82;
    }
    protected override void OnPaint(PaintEventArgs e)
    {
        Graphics g = e.Graphics;
        g.TextRenderingHint = TextRenderingHint.ClearTypeGridFit;
        g.Clear(Theme.BgMain);
        // Only the band from y 54 to 76 holds text; the rest of the 82px bar is plain background.
        TextRenderer.DrawText(g, HintText, FHint, new Rectangle(20, 54, Width - 40, 22),
            HintColor, TextFormatFlags.HorizontalCenter | TextFormatFlags.VerticalCenter);
    }
}
