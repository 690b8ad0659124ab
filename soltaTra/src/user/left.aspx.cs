/*
 * Shows the newest notice. Page_Load reads the single oa_notice row with the highest formid and
 * copies its title, contents and creation date into three labels. When the table is empty, the
 * labels keep whatever text they already had.
 */
using System;
using System.Data;
using System.Web;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.user
{
	/// <summary>
	/// left 的摘要说明。
	/// </summary>
	public class left :System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Label title;
        protected System.Web.UI.WebControls.Label contents;
        protected System.Web.UI.WebControls.Label crDate;

        private DataBaseLink db = new DataBaseLink();


		private void Page_Load(object sender, System.EventArgs e)
        {
            // Style 120 formats crdate as yyyy-mm-dd hh:mi:ss, and taking the first 10 characters
            // keeps only the yyyy-mm-dd date part.
            string sql = "select top 1 [title],contents,Substring(Convert(varchar,crdate,120),1,10) as crDate from oa_notice order by formid desc";
            DataTable dt = db.ExecuteQueryReturnTable(sql);
            if (dt.Rows.Count > 0)
            {
                title.Text = dt.Rows[0]["title"].ToString().Trim();
                contents.Text = dt.Rows[0]["contents"].ToString().Trim();
                crDate.Text = dt.Rows[0]["crDate"].ToString().Trim();
            }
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器 
		/// 修改此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
