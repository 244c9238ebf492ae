namespace QuareNor.Co.Model
{
    /// <summary>
    /// 文件和数据库的信息承载
    /// </summary>
    public class CoFile
    {
        /// <summary>
        /// 对此记录的文件执行操作
        /// </summary>
        public CoFieldsCollection Dbfields;
        /// <summary>
        /// 上传文件后执行sql
        /// </summary>
        public NameAndValueCollection Postpros;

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
        /// </summary>
        public string url="";

        /// <summary>
        /// 文件名字，或是文件头字符，采集的时候可以自定义写Title。如果是上传的时候，%url%表示本机路径、%rurl%表示相对路径、%filename%待上传的文件名，上传文件前可以执行SQL，第一个参数是url，第二个参数是重命名后的文件名，例如mdb/%url%
        /// </summary>
        public string name="";

        /// <summary>
        /// #本文件组合的起始字符串
        /// #本文件组合的起始字符串,如果是回复列表可以使用。回复列表存储的时可以指定索引分隔符，如#LoopIndex,1#
        /// </summary>
        public string startstr="";

        /// <summary>
        /// #本文件组合的结尾字符串
        /// #本文件组合的结尾字符串;当结束的时候，如果是回复列表就要指定索引，如：#LoopIndex,2#
        /// </summary>
        public string endstr="";

        /// <summary>
        /// 本文件代码的起始位置
        /// </summary>
        public string startcode="";
        
        /// <summary>
        /// 本文件代码的结束位置
        /// </summary>
        public string endcode="";
        
        /// <summary>
        /// 本文件添加组合的时间。
        /// </summary>
        public string addtime="";
        
        /// <summary>
        /// 存放文件的表名，如公告表 #File,Id#<example>news_announce</example>
        /// </summary>
        public string mdbpath="";

        /// <summary>
        /// 当上传文件后，执行一个添加SQL，表示此记录已添加。如果不需执行则为空。#简单通用代码#<example>update news_announce set isok=1 where Id=#File,Id#</example>
        /// </summary>
        public string mdbsql="";

        /// <summary>
        /// 文件的代码在，数据源代码执行替换成
        /// </summary>
        public string rpestr="";

        /// <summary>
        /// http://www.sina.com.cn/news_announce/aaaa.asp
        /// 此文件的文件URL，每下一个文件名都会替换掉%url%
        /// </summary>
        public string purl="";

        /// <summary>
        /// ~~#相对本程序根目录的文件URL
        /// 文件的相对URL
        /// </summary>
        public string furl="";

        /// <summary>
        /// #
        /// 此文件的编码，要创建的文件同样也要使用它。
        /// </summary>
        public string reencode="";

        /// <summary>
        /// #
        /// 和该文件对应的数据源的编码格式，当不同的时候它们之间会互相替换。
        /// </summary>
        public string rsencode="";
        
        /// <summary>
        /// #
        /// 字段对应的cookie，当不同，它们之间会作为替换的凭体
        /// </summary>
        public string corsencode="";
        
        /// <summary>
        /// #大写但不要求为0
        /// </summary>
        public int uploadcount=0;

        /// <summary>
        /// #
        /// 抓取百度等类似的引擎的页面经常会抛错，建议设置不低于5000
        /// </summary>
        public int overtime=5000;

        /// <summary>
        /// 和本文件相关
        /// </summary>
        public string postatt="";

        /// <summary>
        /// 此属性在写操作时经常使用到，在抓取时不使用任何属性
        /// 将此属性存储在表里的属性
        /// </summary>
        public string text="";
        
        /// <summary>
        /// #
        /// 此文件属性是否单独设置采集时间
        /// </summary>
        public int isfixedtime=0;

    }
}
