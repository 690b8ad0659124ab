/*
 * Loads a product by FormID and redirects to add.aspx with its fields packed into one dataStr
 * value. Each field is URL-encoded on its own and joined with '/', and the whole string is encoded
 * again for the query string. After one decode of dataStr, splitting on '/' gives the fields, each
 * still encoded once. A non-numeric FormID, or one with no row, throws here, because nothing
 * catches.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.product
{
	/// <summary>
	/// pAction 的摘要说明。
	/// </summary>
	public class pAction : System.Web.UI.Page
	{
		dbLable dbAction = new dbLable();

		DataBaseLink db = new DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			string fid = Request.QueryString["FormID"].ToString().Trim();

			string status = Request.QueryString["status"].ToString().Trim();

			// The value is parsed to an integer before concatenation, so only a number reaches the
			// SQL.
			string sql = "select * from product where FormID = " + 
						 System.Convert.ToInt32(fid)+ "";


			DataTable dt = db.ExecuteQueryReturnTable(sql);


			//new information.status,pcode,pclass,pgroup,pcname,pename,specs
			//每项分别编码, 项内的'/'不会被当作分隔符

			string newInformation = Server.UrlEncode(dt.Rows[0]["pcode"].ToString().Trim());
			// Because '/' inside a field is encoded as %2f, pcode A/1 and pclass B give A%2f1/B.
			// The outer encode then turns this into A%252f1%2fB.
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["pclass"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["productType"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["pGroup"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["pcname"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["pename"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["psname"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["countingUnit"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["ptype"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["specs"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["customNo"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["supplierName"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["picname"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["attname"].ToString().Trim());
			newInformation = newInformation + "/" + Server.UrlEncode(dt.Rows[0]["pcontents"].ToString().Trim());




			// status is encoded once on its own. Response.Redirect ends the request here.
			this.Response.Redirect("add.aspx?status=" + Server.UrlEncode(status) + "&dataStr=" + Server.UrlEncode(newInformation));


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
