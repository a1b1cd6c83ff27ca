namespace SaaS.OfficialWebSite.Ruler
{
    /// <summary>
    /// 尺子长度单位。
    /// </summary>
    internal enum RulerUnit
    {
        Px,
        Cm,
        Mm,
        Inch
    }
}
