/*
 * Edits one productType row chosen by the "id" query value: the first request fills the three text
 * boxes through typeLoad, and saveBtn_Click writes them back with an update on the same formid,
 * closing the window on success.
 */
namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	product_TypeEdit 的摘要说明。
	/// </summary>
	
	public class product_TypeEdit : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox typeID;
		protected System.Web.UI.WebControls.TextBox typeName;
		protected System.Web.UI.WebControls.TextBox typeInfo;
		protected System.Web.UI.WebControls.Button saveBtn;

		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
		functionClass.dbLable dbAction = new functionClass.dbLable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filling only on the first request keeps the user's edits when the save postback
			// arrives.
			if(!Page.IsPostBack)
			{
				try
				{
					typeLoad();
				}
				catch(Exception)
				{
					Response.Write("<script>alert('编辑产品型号信息初始化出错');</script>");
				}
			}
		}

		#region 读取型号信息
		/// <summary>
		/// 读取型号信息
		/// </summary>
		public void typeLoad()
		{
			// A missing id becomes 0 through Convert.ToInt32; with no matching row Rows[0] throws,
			// and the caught error shows the init alert without closing the window.
			string sql = "select * from productType where formid="+Convert.ToInt32(Request.QueryString["id"])+"";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			typeID.Text = dt.Rows[0]["productTypeID"].ToString().Trim();
			typeName.Text = dt.Rows[0]["productTypeName"].ToString().Trim();
			typeInfo.Text = dt.Rows[0]["productTypeInfo"].ToString().Trim();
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
			this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

		private void saveBtn_Click(object sender, System.EventArgs e)
		{
			try
			{
				if(typeID.Text.Trim()==""||typeName.Text.Trim()=="")
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}

				// Quotes in the three text values are doubled before embedding; the ID and name
				// were checked as non-empty above, while the description may be blank.
				string sql = "update productType set productTypeID='"+typeID.Text.Trim().Replace("'","''")+"',productTypeName='"+typeName.Text.Trim().Replace("'","''")+"',productTypeInfo = '"+typeInfo.Text.Trim().Replace("'","''")+"' where formid = "+Convert.ToInt32(Request.QueryString["id"])+"";
				db.ExecuteTransaction(sql);
				Response.Write("<script>alert('产品型号信息保存成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('产品型号信息保存失败');</script>");
			}
		}
	}
}
