namespace QuareNor.Co.Model
{
    /// <summary>
    /// A new instance describes a file not yet in the database: id starts at -1, strings start
    /// empty rather than null, and isfixedtime starts at 0.
    /// </summary>
    public class CoProperty
    {
        /// <summary>
        /// 当前文件记录在数据库里的编号，如果为-1，表示没有添加到数据库
        /// </summary>
        public int id=-1;

        /// <summary>
        /// 临时文件名
        /// </summary>
        public string rndcode="";

        /// <summary>
        /// 当前文件的URL
        /// 文件名字，或是文件头字符，采集的时候可以自定义写Title。如果是上传的时候，%url%表示本机路径、%rurl%表示相对路径、%filename%待上传的文件名，上传文件前可以执行SQL，第一个参数是url，第二个参数是重命名后的文件名，例如mdb/%url%。
        /// </summary>
        public string url="";

        /// <summary>
        /// 此属性名称
        /// 文件名字，或是文件头字符，采集的时候可以自定义写Title。如果是上传的时候，%url%表示本机路径、%rurl%表示相对路径、%filename%待上传的文件名，上传文件前可以执行SQL，第一个参数是url，第二个参数是重命名后的文件名，例如mdb/%url%。
        /// </summary>
        public string name="";

        /// <summary>
        /// 只是告警,基本不使用  #*此文件属性是否单独设置采集时间,大写但不要求为0#
        /// </summary>
        public int isfixedtime=0;
    }
}
