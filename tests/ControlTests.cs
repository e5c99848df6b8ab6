using System;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

// ============================================================
// 控件测试：鼠标事件走控件自己的处理函数，DrawToBitmap 负责排版
// ============================================================
public class ControlTests
{
    static void Send(Control c, string handler, EventArgs e)
    {
        typeof(Control).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic).Invoke(c, new object[] { e });
    }
    static void Click(Control c, Point p, MouseButtons button = MouseButtons.Left)
    {
        Send(c, "OnMouseClick", new MouseEventArgs(button, 1, p.X, p.Y, 0));
    }
    static Bitmap Paint(Control c)
    {
        Bitmap b = new Bitmap(c.Width, c.Height);
        c.DrawToBitmap(b, new Rectangle(0, 0, c.Width, c.Height));
        return b;
    }
    static bool Any(Bitmap b, Rectangle r, Func<Color, bool> test)
    {
        for (int x = r.Left; x < r.Right; x++)
            for (int y = r.Top; y < r.Bottom; y++)
                if (test(b.GetPixel(x, y))) return true;
        return false;
    }
    static bool Painted(Bitmap b, Rectangle r) { return Any(b, r, c => c.ToArgb() != Theme.BgMain.ToArgb()); }
    static TermItem Row(string data) { return new TermItem { Term = new Terminal { Name = Path.GetFileName(data), Data = data } }; }
    static string TempDir()
    {
        string d = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(d);
        return d;
    }
    static Point Centre(Rectangle r) { return new Point(r.X + r.Width / 2, r.Y + r.Height / 2); }

    [Fact]
    public void DarkButtonFillsByKindAccentAndState()
    {
        DarkButton b = new DarkButton("安装", true) { Width = 120 };
        Assert.Equal(Theme.Emerald.ToArgb(), Paint(b).GetPixel(5, 22).ToArgb());
        Color accent = Color.FromArgb(200, 60, 60);
        b.CustomAccent = accent;
        Assert.Equal(accent.ToArgb(), Paint(b).GetPixel(5, 22).ToArgb());
        b.Enabled = false;
        Assert.Equal(Color.FromArgb(24, 28, 38).ToArgb(), Paint(b).GetPixel(5, 22).ToArgb());
    }

    [Fact]
    public void StrategyCardTogglesOnLeftClickOnly()
    {
        StrategyCard card = new StrategyCard(new EaEntry { Title = "趋势", Version = "v1", ChartTag = "H1" }, false) { Width = 400 };
        int raised = 0; bool seen = false;
        card.Toggled += (s, e) => { raised++; seen = card.Selected; };
        Click(card, new Point(20, 20));
        Assert.True(card.Selected);
        Assert.True(seen);
        Click(card, new Point(20, 20), MouseButtons.Right);
        Assert.True(card.Selected);
        Assert.Equal(1, raised);
    }

    [Fact]
    public void TermListClickTogglesRowAndEmptyListShowsHint()
    {
        DarkTermList list = new DarkTermList { Width = 500, Height = 200 };
        int changes = 0;
        list.SelectionChanged += (s, e) => changes++;
        Assert.True(Painted(Paint(list), new Rectangle(20, 80, 460, 40)));
        Click(list, new Point(100, 20));
        Assert.Equal(0, changes);

        list.Items.Add(Row("/tmp/a"));
        list.Items.Add(Row("/tmp/b"));
        Paint(list);
        Click(list, new Point(100, 70));
        Assert.False(list.Items[0].Selected);
        Assert.True(list.Items[1].Selected);
        Assert.Equal(1, changes);
    }

    [Fact]
    public void TermListFolderButtonOpensExpertsOrDataWithoutToggling()
    {
        string bin = TempDir(), log = Path.Combine(bin, "opened");
        string script = Path.Combine(bin, "explorer.exe");
        File.WriteAllText(script, "#!/bin/sh\nprintf '%s\\n' \"$1\" >> '" + log + "'\n");
        Process.Start("chmod", "+x " + script).WaitForExit();
        Environment.SetEnvironmentVariable("PATH", bin + ":" + Environment.GetEnvironmentVariable("PATH"));
        string withExperts = TempDir(), plain = TempDir();
        Directory.CreateDirectory(Path.Combine(withExperts, "MQL5", "Experts"));

        DarkTermList list = new DarkTermList { Width = 500, Height = 200 };
        int changes = 0;
        list.SelectionChanged += (s, e) => changes++;
        list.Items.Add(Row(withExperts));
        list.Items.Add(Row(plain));
        Paint(list);
        foreach (TermItem it in list.Items) Click(list, Centre(it.OpenBtnRect));
        for (int i = 0; i < 100 && (!File.Exists(log) || File.ReadAllLines(log).Length < 2); i++) Thread.Sleep(50);

        string[] opened = File.ReadAllLines(log);
        Assert.Contains(Path.Combine(withExperts, "MQL5\\Experts"), opened);
        Assert.Contains(plain, opened);
        Assert.Equal(0, changes);
        Assert.DoesNotContain(list.Items, it => it.Selected);
    }

    [Fact]
    public void TermListWheelScrollsWithinRangeAndClicksFollow()
    {
        DarkTermList list = new DarkTermList { Width = 500, Height = 200 };
        for (int i = 0; i < 10; i++) list.Items.Add(Row("/tmp/t" + i));
        Paint(list);
        Send(list, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 30, -120));
        Paint(list);
        Assert.Equal(2 + 58 - 46, list.Items[1].Bounds.Y);
        Click(list, new Point(100, 30));
        Assert.False(list.Items[0].Selected);
        Assert.True(list.Items[1].Selected);

        Send(list, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 30, -1200));
        Paint(list);
        Assert.Equal(2 - (10 * 58 + 4 - 200), list.Items[0].Bounds.Y);
        Send(list, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 30, 2400));
        Paint(list);
        Assert.Equal(2, list.Items[0].Bounds.Y);

        Send(list, "OnMouseWheel", new MouseEventArgs(MouseButtons.None, 0, 100, 30, -1200));
        list.Items.RemoveRange(2, 8);
        Paint(list);
        Assert.Equal(2, list.Items[0].Bounds.Y);
    }

    [Fact]
    public void BarsPaintTheirText()
    {
        HeaderBar header = new HeaderBar { Width = 400 };
        Assert.True(Painted(Paint(header), new Rectangle(66, 11, 120, 20)));
        SectionBar section = new SectionBar("选择策略") { Width = 400 };
        Assert.True(Painted(Paint(section), new Rectangle(20, 8, 100, 20)));
        FooterBar footer = new FooterBar { Width = 400, HintColor = Color.FromArgb(255, 0, 0) };
        Assert.True(Any(Paint(footer), new Rectangle(20, 54, 360, 22), c => c.R > 200 && c.G < 60 && c.B < 60));
    }
}
