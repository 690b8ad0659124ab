/*
 * Edits a productGroup row whose formid is the entire raw query string, as in
 * product_editGroup.aspx?7: the first request fills the name and description boxes, and
 * saveBtn_Click writes both back with an update.
 */
namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	product_editGroup 的摘要说明。
	/// </summary>
	
	public class product_editGroup : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox productGroupName;
		protected System.Web.UI.WebControls.TextBox productGroupInfo;
		protected System.Web.UI.WebControls.Button saveBtn;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!Page.IsPostBack)
			{
				// Because the whole query string is parsed as an integer, a form like "id=7"
				// throws FormatException, which propagates out of Page_Load.
				string formID = Request.ServerVariables["Query_String"].ToString().Trim();
				string sql = "select * from productGroup  where formid = "+Convert.ToInt32(formID)+"";
				DataTable dt = db.ExecuteQueryReturnTable(sql);
				productGroupInfo.Text = dt.Rows[0]["productGroupInfo"].ToString().Trim();
				productGroupName.Text =dt.Rows[0]["productGroupName"].ToString().Trim();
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
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				string formID = Request.ServerVariables["Query_String"].ToString().Trim();
				// Quotes in name and description are doubled before embedding; neither field is
				// checked for emptiness, and any exception shows the error alert while keeping the
				// window open.
				string sql = "update productGroup set productGroupName = '"+productGroupName.Text.ToString().Trim().Replace("'","''")+"' ,productGroupInfo = '"+productGroupInfo.Text.ToString().Trim().Replace("'","''")+"' where formid = "+Convert.ToInt32(formID)+"";
				db.ExecuteTransaction(sql);
				Response.Write("<script>alert('修改产品组信息成功');window.close();</script>");
			}
			catch
			{
				Response.Write("<script>alert('修改产品组信息出错');</script>");
			}
		}
	}
}
