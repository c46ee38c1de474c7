namespace CheckSysInfoFrom
{
    /// <summary>
    /// 系统检查（IIS5）：IIS5只有默认站点，只选网站端口，不新建站点
    /// </summary>
    public class Form1 : Form2
    {
    }
}
