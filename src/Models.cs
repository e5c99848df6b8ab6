// ============================================================
// 数据：策略 (EA) 与 MT5 终端
// ============================================================
internal class EaEntry
{
    public string Title;
    public string Version;
    public string ChartTag;   // 卡片第二行的说明
}

internal class Terminal
{
    public string Name;
    /// <summary>
    /// The terminal's data folder, the one that holds MQL5.
    /// </summary>
    public string Data;
    public bool Running;
}
