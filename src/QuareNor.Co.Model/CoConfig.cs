namespace QuareNor.Co.Model
{
    /// <summary>
    /// 这个类有许多属性是专门为此工具使用的属性，所以单独为它创建个类。
    /// </summary>
    public class CoConfig
    {
        /// <summary>
        /// 天
        /// </summary>
        public int day = -1;
        
        /// <summary>
        /// 小时
        /// </summary>
        public int hour = -1;
        
        /// <summary>
        /// 分钟
        /// </summary>
        public int minute = -1;
        
        /// <summary>
        /// 秒
        /// </summary>
        public int second = -1;
        
        /// <summary>
        /// 模板名称
        /// </summary>
        public string tempname = "Default";
        
        /// <summary>
        /// 去除标识字符串
        /// </summary>
        public string traitstr = "(,),[,],+,-,?,$,%";

        /// <summary>
        /// 计划中配置文件的时间和登陆列表中选中的是否相同
        /// </summary>
        public bool isfixedtime = false;

        /// <summary>
        /// 计划中配置收集程序的时间和登陆列表中选中的是否相同
        /// </summary>
        public bool iscollect = false;

        /// <summary>
        /// 计划中配置入库程序的时间和登陆列表中选中的是否相同
        /// </summary>
        public bool istodatabase = false;

        /// <summary>
        /// 计划中配置发表程序的时间和登陆列表中选中的是否相同
        /// </summary>
        public bool istopostdata = false;
    }
}
