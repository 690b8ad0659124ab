/*
 * Confirms receipt of one outStorage record named by the id query value. The record must belong to
 * the session's area and still be 'N'. One ExecuteTransaction call then marks it 'Y' with the
 * current time and adds its quantity to branch_Storage for the same pCode and area. An existing
 * stock row is incremented; otherwise a new row is inserted under a formid from getmaxID.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.Security;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.WebControls.WebParts;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.user.storage
{
	public class product_shouldInConfirm : System.Web.UI.Page
	{

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();

		private void Page_Load(object sender, System.EventArgs e)
		{
			try
			{
				int id = Convert.ToInt32(Request.QueryString["id"]);
				//只确认发往本区域且未入库的发货单
				string sql = "select * from outStorage where formid=" + id + " and areaid = @areaID and status='N'";
				// If the record is missing, already 'Y' or from another area, dt has no rows and
				// dt.Rows[0] below throws, so the catch reports failure before anything is
				// written.
				DataTable dt = db.ExecuteQueryReturnTable(sql, new SqlParameter("@areaID", Session["areaID"].ToString().Trim()));
				//与库存的修改在同一事务中执行
				string sql2 = "update outStorage set status='Y',getDate='" + System.DateTime.Now.ToString().Trim() + "' where formid=" + id + "";
				string sql3 = "select * from branch_Storage where pCode = @pCode and areaid = @areaID";
				DataTable dt1 = db.ExecuteQueryReturnTable(sql3, new SqlParameter("@pCode", dt.Rows[0]["pCode"].ToString().Trim()), new SqlParameter("@areaID", Session["areaID"].ToString().Trim()));

				// With exactly one stock row, productNum grows by the record's quantity, e.g. 40
				// in stock plus 15 received gives 55. With two or more rows, neither branch runs,
				// so nothing is written and no script is sent.
				if((dt1.Rows.Count > 0) && (dt1.Rows.Count == 1))
				{
					
					string sql1 = "update branch_Storage set productNum = productNum + " + Convert.ToInt32(dt.Rows[0]["productNum"]) + "  where pCode=@pCode " +
								"and areaid = @areaID";
					db.ExecuteTransaction(sql2 + ";" + sql1, new SqlParameter("@pCode", dt1.Rows[0]["pCode"].ToString().Trim()), new SqlParameter("@areaID", Session["areaID"].ToString().Trim()));
					Response.Write("<script>alert('产品入库成功');window.close();</script>");
				}
					//do not have the product in product Storage
				else if(dt1.Rows.Count == 0)
				{
					// No stock row exists yet for this pCode and area, so a new one is created
					// with the record's product details and quantity.
					int maxid;
					maxid = dbAction.getmaxID("formid","branch_storage");
					string sql1 = "insert into branch_Storage(formid,pcode,productName,productType,productSpec,productNum,areaID)values(" +
								maxid + ",@pCode,@productName,@productType,@productSpec," +
								 Convert.ToInt32(dt.Rows[0]["productNum"]) + ",@areaID) ";
					db.ExecuteTransaction(sql2 + ";" + sql1, new SqlParameter("@pCode", dt.Rows[0]["pCode"].ToString().Trim()), new SqlParameter("@productName", dt.Rows[0]["productName"].ToString().Trim()),
						new SqlParameter("@productType", dt.Rows[0]["productType"].ToString().Trim()), new SqlParameter("@productSpec", dt.Rows[0]["productSpec"].ToString().Trim()), new SqlParameter("@areaID", Session["areaID"].ToString().Trim()));
					Response.Write("<script>alert('产品入库成功');window.close();</script>");
				}
			}
			catch(Exception)
			{
				Response.Write("<script>alert('产品入库失败');window.close();</script>");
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
