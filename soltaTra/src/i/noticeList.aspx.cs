/*
 * Lists every notice in a repeater on each load, with the highest formid first. The query cuts
 * contents to 23 characters and reduces crdate to yyyy-mm-dd. It also maps status 'Y' to 已阅 and
 * every other value, NULL included, to 未读, matching the 'N' set by notice_Add and the 'Y' set by
 * viewNotice.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;
namespace soltaTra.i
{
	/// <summary>
	/// noticeList 的摘要说明。
	/// </summary>
	public class noticeList : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater noticeListRp;
		DataBaseLink db = new DataBaseLink();

		dbLable dbaction = new dbLable();
		
		private void Page_Load(object sender, System.EventArgs e)
		{
			//绑定公告列表
			
			string sqlNotice = "select formid,title,left(contents,23) as contents" + 
				               ",grade as grade,case status when 'Y' then '已阅'" + 
							   " else '未读' end as status" + 
				               ",Substring(Convert(varchar,crdate,120),1,10) as crDate" + 
							   " from oa_notice" +
							   " order by formid desc";
			DataTable sqlNoticeDs = db.ExecuteQueryReturnTable(sqlNotice);
			this.noticeListRp.DataSource = sqlNoticeDs;
			this.noticeListRp.DataBind();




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
