/*
 * Shows the newest notice, which is the oa_notice row with the highest formID, filling three
 * labels with its title, contents and creation date. With no notices, the labels keep their markup
 * text.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;


using functionClass;

namespace soltaTra.i
{
	/// <summary>
	/// i_left.
	/// </summary>
	public class i_left : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label title;
		protected System.Web.UI.WebControls.Label contents;
		protected System.Web.UI.WebControls.Label crDate;

		//数据库
		dbLable dbAction = new dbLable();
		DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Style 120 gives the date as yyyy-mm-dd hh:mi:ss, and taking characters 1 to 10 keeps
			// only the yyyy-mm-dd part. The query runs on every request.
			string sql = "select top 1 [title],contents,Substring(Convert(varchar,crdate,120),1,10) as crDate from oa_notice order by formID desc";
			DataTable dt = db.ExecuteQueryReturnTable(sql);

			// Guards row 0, since an empty table would throw on Rows[0].
			if(dt.Rows.Count > 0)
			{
				title.Text = dt.Rows[0]["title"].ToString().Trim();
				contents.Text = dt.Rows[0]["contents"].ToString().Trim();
				crDate.Text = dt.Rows[0]["crDate"].ToString().Trim();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
