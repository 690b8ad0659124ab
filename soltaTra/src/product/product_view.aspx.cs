/*
 * Read-only view of one product chosen by the "id" query value; productInfoLoad reads the product
 * row, HTML-encodes its text fields into labels, builds picture and attachment links, and resolves
 * group and type names with two further lookups. It runs on every request, and any failure, such
 * as a missing or non-numeric id or no matching row, shows an alert and closes the window.
 */
namespace soltaTra.product
{
	using System;
	using System.Data;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	product_view 的摘要说明。
	/// </summary>
	
	public class product_view : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Label pCode;
		protected System.Web.UI.WebControls.Label pGroupName;
		protected System.Web.UI.WebControls.Label pType;
		protected System.Web.UI.WebControls.Label pCName;
		protected System.Web.UI.WebControls.Label pEName;
		protected System.Web.UI.WebControls.Label pSName;
		protected System.Web.UI.WebControls.Label pSpec;
		protected System.Web.UI.WebControls.Label Unit;
		protected System.Web.UI.WebControls.Label price1;
		protected System.Web.UI.WebControls.Label price2;
		protected System.Web.UI.WebControls.Label pInfo;
		protected System.Web.UI.WebControls.Label attName;
		protected System.Web.UI.WebControls.Label pPicName;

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
			// Encoding matters because Label writes its Text into the page as is; each value is
			// trimmed first.
			pCode.Text = Server.HtmlEncode(dt.Rows[0]["pCode"].ToString().Trim());
			pCName.Text = Server.HtmlEncode(dt.Rows[0]["pCName"].ToString().Trim());
			pEName.Text = Server.HtmlEncode(dt.Rows[0]["pEName"].ToString().Trim());
			pSName.Text = Server.HtmlEncode(dt.Rows[0]["pSName"].ToString().Trim());
			pSpec.Text = Server.HtmlEncode(dt.Rows[0]["productSpec"].ToString().Trim());
			Unit.Text = Server.HtmlEncode(dt.Rows[0]["unit"].ToString().Trim());
			price1.Text = Server.HtmlEncode(dt.Rows[0]["price1"].ToString().Trim());
			price2.Text = Server.HtmlEncode(dt.Rows[0]["price2"].ToString().Trim());
			// After this, the picture and attachment labels get raw HTML: file names are escaped
			// with Uri.EscapeDataString for the pic/ and Attchment/ paths, so "a b.jpg" becomes
			// pic/a%20b.jpg, while alt and link text are HTML-encoded; the image is shown at a
			// fixed 450 by 250, and an empty name shows a placeholder message instead.
			pInfo.Text = Server.HtmlEncode(dt.Rows[0]["pcontents"].ToString().Trim());

			//取得产品图片
			if(dt.Rows[0]["picname"].ToString().Trim()!="")
				pPicName.Text = "<a href=\"pic/"+Uri.EscapeDataString(dt.Rows[0]["picname"].ToString().Trim())+"\" target=\"_blank\"> <img src=\"pic/"+Uri.EscapeDataString(dt.Rows[0]["picname"].ToString().Trim())+"\" width=450px height=250px border=0 alt=\""+Server.HtmlEncode(dt.Rows[0]["pCName"].ToString().Trim())+"\"></a>";
			else
				pPicName.Text = "暂无产品图片";

			//取得产品附件
			if(dt.Rows[0]["attName"].ToString().Trim()!="")
				attName.Text = "<a href=\"Attchment/"+Uri.EscapeDataString(dt.Rows[0]["attname"].ToString().Trim())+"\" target=\"_blank\">"+Server.HtmlEncode(dt.Rows[0]["attname"].ToString().Trim())+"</a>";
			else
				attName.Text = "暂无附件";

			//取得所属产生分组信息
			string sqlGroupName = "select * from productGroup where productGroupID='"+dt.Rows[0]["productGroupID"].ToString().Replace("'","''")+"'";
			// Group and type names are found by matching the product's stored IDs as text with
			// quotes doubled; when no row matches, the label keeps its markup default.
			DataTable dtGroupName = db.ExecuteQueryReturnTable(sqlGroupName);
			if(dtGroupName.Rows.Count>0)
				pGroupName.Text =Server.HtmlEncode(dtGroupName.Rows[0]["productGroupName"].ToString().Trim());

			//取得所属产品型号信息
			string sqlTypeName = "select * from productType where productTypeID='"+dt.Rows[0]["productTypeID"].ToString().Replace("'","''")+"'";
			DataTable dtTypeName = db.ExecuteQueryReturnTable(sqlTypeName);
			if(dtTypeName.Rows.Count>0)
				pType.Text = Server.HtmlEncode(dtTypeName.Rows[0]["productTypeName"].ToString().Trim());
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
