/*
 * Shows the current stock of the session's area in productStorageRp, joining branch_storage with
 * area to add the area name. When both pCode and pName are in the query string, the list is
 * narrowed by exact code and by name substring. If either is missing, the lookup throws and the
 * full list is loaded. The public nowDay field is set to today's short date before anything else
 * on every request.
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

namespace soltaTra.user.storage
{
	public class storageList_Now : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.Repeater productStorageRp;
		public string nowDay;

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();
		private void Page_Load(object sender, System.EventArgs e)
		{
			nowDay = System.DateTime.Now.ToShortDateString();
			try
			{
				// Request.QueryString gives null for an absent key, so ToString throws and control
				// moves to getStorageDataNow.
				string pCode = Request.QueryString["pCode"].ToString().Trim();
				string pName = Request.QueryString["pName"].ToString().Trim();
				queryStorageDataNow(pCode,pName);
			}
			catch(Exception)
			{
				// The fallback runs outside any try, so a failure here, such as a missing areaID,
				// surfaces as an unhandled page error.
				getStorageDataNow();
			}
		}

		public void getStorageDataNow()
		{
			string sql = "select a.formid as formID,a.pCode as pCode,a.productName as productName,a.productType as productType,a.productSpec as productSpec,"+
						"a.productNum as productNum,b.areaName as area from branch_storage a,area b where a.areaID = b.areaID and a.areaID = '" + Session["areaID"].ToString().Trim() + "' ";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			productStorageRp.DataSource = dt;
			productStorageRp.DataBind();
		}

		public void queryStorageDataNow(string pCode,string pName)
		{
			string sql = "select a.formid as formID,a.pCode as pCode,a.productName as productName,a.productType as productType,a.productSpec as productSpec,"+
						"a.productNum as productNum,b.areaName as area from branch_storage a,area b where a.areaID = b.areaID and a.areaID = '" + Session["areaID"].ToString().Trim() + "' ";
			// Either filter may be empty; with both empty the result matches getStorageDataNow's.
			if(pCode !="")
				sql = sql + " and a.pCode = '" + pCode.Replace("'", "''") + "' ";
			if(pName !="")
				sql = sql + " and a.productName like '%" + pName.Replace("'", "''") + "%'";
			DataTable dt = db.ExecuteQueryReturnTable(sql);
			productStorageRp.DataSource = dt;
			productStorageRp.DataBind();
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
