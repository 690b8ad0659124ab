/*
 * Variant of the news list that first refreshes news.xml. It downloads the feed from a fixed
 * remote address, saves it over the local copy and renders that copy. If the download or save
 * fails, it renders whatever local copy exists. newsXmlInfoLoad is the same loader as on the news
 * page, binding rows sorted by crDate descending to newsRp.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
namespace soltaTra
{
	/// <summary>
	/// news 的摘要说明。
	/// </summary>
	public class newsTop : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater newsRp;
	
    
		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
            try
            {
                // If rendering throws after a successful save, the inner catch retries it from the
                // same local file; only a failure of that fallback reaches the outer catch's
                // message.
                try
                {
                    string url = "http://www.vendor-updates.example/EIP/news.xml";

                    XmlDocument xmldoc = new XmlDocument();
                    // A null XmlResolver stops the remote document from pulling in external DTDs
                    // or entities.
                    xmldoc.XmlResolver = null;

                    xmldoc.Load(url);

                    // Load throws on a partial or malformed download before this line, so the old
                    // local file is never overwritten by it. Every later read of news.xml,
                    // including by the news page, gets the latest good copy.
                    xmldoc.Save(Server.MapPath("news.xml"));
                    newsXmlInfoLoad();
                }
                catch (Exception)
                {
                    //本地读取
                    newsXmlInfoLoad();
                }
            }
            catch (Exception)
            {
                Response.Write("读取软件更新信息出错");
            }
		}
        public void newsXmlInfoLoad()
        {
            XmlDocument myXmlDocument = new XmlDocument();
            myXmlDocument.XmlResolver = null;
            myXmlDocument.Load(Server.MapPath("news.xml"));

            DataTable dt = new DataTable();
            dt.Columns.Add(new DataColumn("FormID"));
            dt.Columns.Add(new DataColumn("Title"));
            dt.Columns.Add(new DataColumn("Info"));
            dt.Columns.Add(new DataColumn("crDate"));

            XmlNodeList xnl = myXmlDocument.DocumentElement.ChildNodes;
            foreach (XmlNode node in xnl)
            {

                DataRow dr = dt.NewRow();
                XmlNodeList xnl2 = node.ChildNodes;
                foreach (XmlNode node1 in xnl2)
                {
                    XmlElement xe = (XmlElement)node1;

                    if (xe.GetAttribute("ColumnName") == "FormID")
                        dr["FormID"] = node1.InnerText.ToString().Trim();

                    if (xe.GetAttribute("ColumnName") == "Title")
                        dr["Title"] = node1.InnerText.ToString().Trim();

                    if (xe.GetAttribute("ColumnName") == "Info")
                        dr["Info"] = node1.InnerText.ToString().Trim();

                    if (xe.GetAttribute("ColumnName") == "crDate")
                        dr["crDate"] = node1.InnerText.ToString().Trim();



                }
                dt.Rows.Add(dr);
            }


            DataView dv = dt.DefaultView;

            dv.Sort = "crDate desc";

            this.newsRp.DataSource = dv;
            this.newsRp.DataBind();
			
        }

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			//
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
			//
			InitializeComponent();
			base.OnInit(e);
		}
		
		/// <summary>
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
