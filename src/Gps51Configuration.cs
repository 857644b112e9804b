namespace RenneVik.Earthwork.Gps51;


/// <summary>
/// Gps51服务
/// </summary>
public class Gps51Configuration
{
    /// <summary>
    /// Gps51选项
    /// </summary>
    public Gps51Options Gps51 { get; set; }
}


/// <summary>
/// Gps51 选项
/// </summary>
public class Gps51Options
{
    /// <summary>
    /// 登录方式
    /// </summary>
    public LoginSource From { get; set; } = LoginSource.WEB;

    /// <summary>
    /// 用户名
    /// </summary>
    public string UserName { get; set; }

    /// <summary>
    /// 密码
    /// </summary>
    public string Password { get; set; }

    /// <summary>
    /// 登陆类型
    /// </summary>
    public LoginType Type { get; set; }

    /// <summary>
    /// 服务地址，各调用以 ?action=动作名 附在其后
    /// </summary>
    public string BaseUrl { get; set; }
}
