namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;
	/// <summary>
	///	product_Edit 的摘要说明。
	/// </summary>
	
	public class product_Edit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox pCode;
		protected System.Web.UI.WebControls.TextBox pCName;
		protected System.Web.UI.WebControls.TextBox productGroupName;
		protected System.Web.UI.WebControls.TextBox productGroupID;
		protected System.Web.UI.WebControls.TextBox pEName;
		protected System.Web.UI.WebControls.TextBox productTypeName;
		protected System.Web.UI.WebControls.TextBox productTypeID;
		protected System.Web.UI.WebControls.TextBox pSName;
		protected System.Web.UI.WebControls.DropDownList Unit;
		protected System.Web.UI.WebControls.TextBox pSpec;
		protected System.Web.UI.WebControls.TextBox price1;
		protected System.Web.UI.WebControls.TextBox price2;
		protected System.Web.UI.WebControls.TextBox pContents;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.HtmlControls.HtmlInputFile CLogoPic;
		protected System.Web.UI.HtmlControls.HtmlInputFile attFile;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
		functionClass.dbLable dbAction = new functionClass.dbLable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				string formID = Request.QueryString["id"].Trim();
				productInfoLoad(formID);
			}
			catch(Exception)
			{
				Response.Write("<script>alert('产品信息初始化失败');window.close();</script>");
			}
		}

		#region 读取产品基本信息

			/// <summary>
			/// 读取产品基本信息
			/// </summary>
			/// <param name="id">产品编号</param>
		public void productInfoLoad(string id)
		{
			string sql = "select * from product where formid="+Convert.ToInt32(id)+"";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			pCode.Text = dt.Rows[0]["pCode"].ToString().Trim();
			pCName.Text = dt.Rows[0]["pCName"].ToString().Trim();
		}
		#endregion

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
