/*
 * Lets the user pick an area and a date range, then opens the area sales report with that choice.
 * On the first load the area list is filled from the area table. The button then redirects with
 * the area and dates in the query string.
 */
namespace soltaTra.Reports
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;


	/// <summary>
	///	selectArea 的摘要说明。
	/// </summary>
	
	public class selectArea : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.DropDownList areaList;
		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
		protected System.Web.UI.WebControls.Button reportBtn;
		protected System.Web.UI.WebControls.TextBox sDate;
		protected System.Web.UI.WebControls.TextBox eDate;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Binding only on the first request keeps the user's selection on postback, because
			// rebinding in Page_Load would rebuild the list and lose the posted choice.
			if(!Page.IsPostBack)
			{
				string sql = "select * from area ";

				DataTable dt = db.ExecuteQueryReturnTable(sql);
				areaList.DataSource = dt;
				areaList.DataTextField = "areaName";
				areaList.DataValueField = "areaID";
				areaList.DataBind();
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
		/// 设计器支持所需的方法 - 不要使用代码编辑器修改
		/// 此方法的内容。
		/// </summary>
		private void InitializeComponent()
		{    
			this.reportBtn.Click += new System.EventHandler(this.reportBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void reportBtn_Click(object sender, System.EventArgs e)
		{
			// If the selected area's name is blank, nothing happens and the page simply
			// re-renders. The dates are passed on exactly as typed, unchecked, with each value
			// URL-encoded.
			if(areaList.SelectedItem.Text.ToString().Trim()!="")
				Response.Redirect("sale_AreaReport.aspx?areaID="+Server.UrlEncode(areaList.SelectedValue.ToString().Trim())+"&areaName="+Server.UrlEncode(areaList.SelectedItem.Text.ToString().Trim())+"&sTime="+Server.UrlEncode(sDate.Text.Trim())+"&eTime="+Server.UrlEncode(eDate.Text.Trim()));
			
		}
	}
}
