using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

// ============================================================
// 示例程序：顶部栏 / 策略卡 / 终端列表 / 底部栏 组成一个窗口
// ============================================================
internal static class Program
{
    [STAThread]
    static void Main(string[] args)
    {
        const int W = 640;
        Form form = new Form { Text = "示例科技", BackColor = Theme.BgMain, ClientSize = new Size(W, 560) };
        DarkTermList list = new DarkTermList();
        foreach (string dir in args) AddTerminal(list, dir);

        HeaderBar header = new HeaderBar { Width = W };
        DarkButton add = new DarkButton("+ 添加目录", false) { Width = 96 };
        add.Location = new Point(W - 20 - add.Width, (header.Height - add.Height) / 2);
        add.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        add.Click += (s, e) =>
        {
            using (FolderBrowserDialog dlg = new FolderBrowserDialog())
                if (dlg.ShowDialog(form) == DialogResult.OK) AddTerminal(list, dlg.SelectedPath);
        };
        header.Controls.Add(add);

        // 自上而下排列；卡片与列表行一样左右各留 20 px
        int y = 0;
        Control[] stack = {
            header,
            new SectionBar("选择策略"),
            new StrategyCard(new EaEntry { Title = "趋势跟踪", Version = "v2.1", ChartTag = "XAUUSD · H1" }, true),
            new StrategyCard(new EaEntry { Title = "网格对冲", Version = "v1.4", ChartTag = "EURUSD · M15" }, false),
            new SectionBar("目标终端"),
        };
        foreach (Control c in stack)
        {
            int m = c is StrategyCard ? 20 : 0;
            c.SetBounds(m, y, W - 2 * m, c.Height);
            c.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
            form.Controls.Add(c);
            y += c.Height + (c is StrategyCard ? 8 : 0);
        }
        FooterBar footer = new FooterBar { Dock = DockStyle.Bottom };
        list.SetBounds(0, y, W, form.ClientSize.Height - y - footer.Height);
        list.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
        form.Controls.Add(list);
        form.Controls.Add(footer);
        Application.Run(form);
    }

    /// <summary>
    /// Adds the data folder as a terminal named after the folder itself, then repaints the list.
    /// </summary>
    static void AddTerminal(DarkTermList list, string dir)
    {
        string name = Path.GetFileName(dir.TrimEnd('/', '\\'));
        list.Items.Add(new TermItem { Term = new Terminal { Name = name, Data = dir } });
        list.Invalidate();
    }
}
