/*
 * Searches the current area's branch_storage when the button is clicked, by exact pCode when the
 * dropdown value is 1 or by productName substring when it is 2, and binds the result to
 * searchListRp. Nothing is loaded on first view. Any exception is shown in an alert that carries
 * the exception message.
 */
using System;
using System.Data;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using functionClass;
using System.Data.OleDb;

namespace soltaTra.user.storage
{
	public class productSearch : System.Web.UI.Page
	{
		DataBaseLink db = new DataBaseLink();
		protected System.Web.UI.WebControls.DropDownList serarchSelect;
		protected System.Web.UI.WebControls.Button queryBtn;
		protected System.Web.UI.WebControls.Repeater searchListRp;
		protected System.Web.UI.WebControls.TextBox keyWords;

		private void Page_Load(object sender, System.EventArgs e)
		{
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
			this.queryBtn.Click += new System.EventHandler(this.queryBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void queryBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
			// An empty dropdown value stops the search with an alert before any query runs.
			if(serarchSelect.SelectedValue.ToString().Trim() == "")
			{
				Response.Write("<script>alert('请选择查询方式');</script>");
				return;
			}
			else
			{
				string sql = "select * from branch_storage where 1=1 and areaID = '" + Session["areaID"].ToString().Trim() + "'";
				// With no keyword, or a dropdown value other than 1 or 2, only the area filter
				// applies and every row of the area is returned.
				if(keyWords.Text.Trim() != "")
				{
					if(serarchSelect.SelectedValue.ToString().Trim() == "1")
						sql = sql + " and pCode ='" + keyWords.Text.Trim().Replace("'", "''") + "'";
					if(serarchSelect.SelectedValue.ToString().Trim() == "2")
						sql = sql + " and productName like '%" + keyWords.Text.Trim().Replace("'", "''") + "%'";
				}
				DataTable dt = db.ExecuteQueryReturnTable(sql);
				searchListRp.DataSource = dt;
				searchListRp.DataBind();
			}
			}
			catch(Exception ex)
			{
				Response.Write("<script>alert('"+ex.Message.ToString().Trim()+",请重新登陆进行相关操作!');</script>");
			}

		}
	}
}
