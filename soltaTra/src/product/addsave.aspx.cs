/*
 * Handles a product form posted with action=NEW in the query string. productCreateNew reads
 * fifteen values: thirteen from the form, and the picture and attachment names from the query
 * string. It takes the next FormID from getmaxID, inserts one product row, and registers a script
 * that closes the window and returns true. Any other action value does nothing. A request without
 * action throws on ToString before the try block is reached.
 */
using System;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using functionClass;

namespace soltaTra.product
{
	/// <summary>
	/// addsave 的摘要说明。
	/// </summary>
	public class addsave : System.Web.UI.Page
	{
		dbLable dbAction = new dbLable();

		DataBaseLink db = new DataBaseLink();

	
		private void Page_Load(object sender, System.EventArgs e)
		{

			// Only an exact, trimmed NEW starts an insert; the comparison is case-sensitive.
			if(Request.QueryString["action"].ToString().Trim() == "NEW")
			{
				try
				{
					productCreateNew();
				}
				catch
				{
					Response.Write("<script>alert('添加产品出错');</script>");
				}
			}


		}

		public void productCreateNew()
		{

			// An absent form field gives null, and ToString then throws. Every listed field must
			// therefore be posted, even if empty, or the catch shows the error alert.
			string pCode = Request.Form["productCode"].ToString().Trim();
			string pClass = Request.Form["productClass"].ToString().Trim();
			string pProductType = Request.Form["productType"].ToString().Trim();
			string pGroup = Request.Form["productGroup"].ToString().Trim();
			string pCName = Request.Form["productCName"].ToString().Trim();
			string pEName = Request.Form["productEName"].ToString().Trim();
			string pSName = Request.Form["productShortName"].ToString().Trim();
			string pCountingUnit = Request.Form["countingUnit"].ToString().Trim();
			string pType = Request.Form["pType"].ToString().Trim();
			string pSpec = Request.Form["specs"].ToString().Trim();
			string pCustomNo = Request.Form["customNo"].ToString().Trim();
			string pSupplier = Request.Form["supplierName"].ToString().Trim();
			// These two names are read from the query string, unlike the other fields.
			string pPicName = Request.QueryString["picName"].ToString().Trim();
			string pAttName = Request.QueryString["attName"].ToString().Trim();
			string pContent = Request.Form["pcontents"].ToString().Trim();
			
			

			// FormID comes from getmaxID and is written without quotes; every other value is a
			// quoted string with its single quotes doubled.
			int maxID = dbAction.getmaxID("FormID","product");

			string sql = "insert into product(FormID,pCode,pClass,productType,pGroup,pCName,pEName," + 
						 "pSName,countingUnit,pType,specs,customNo,supplierName,"+
						 "picname,attname,pcontents)values(" + 
						 maxID + ",'" +
						 pCode.Replace("'", "''") + "','" + 
						 pClass.Replace("'", "''") + "','" + 
						 pProductType.Replace("'", "''") + "','" + 
						 pGroup.Replace("'", "''") + "','" + 
						 pCName.Replace("'", "''") + "','" + 
						 pEName.Replace("'", "''") + "','" + 
						 pSName.Replace("'", "''") + "','" + 
						 pCountingUnit.Replace("'", "''") + "','" + 
						 pType.Replace("'", "''") + "','" + 
						 pSpec.Replace("'", "''") + "','" + 
						 pCustomNo.Replace("'", "''") + "','" + 
						 pSupplier.Replace("'", "''") + "','" + 
						 pPicName.Replace("'", "''") + "','" + 
						 pAttName.Replace("'", "''") + "','" + 
						 pContent.Replace("'", "''") + "')";

			db.ExecuteTransaction(sql);

			// RegisterStartupScript puts the script at the end of the form. window.returnValue
			// hands true back to a caller that opened this page with showModalDialog.
			this.Page.RegisterStartupScript("Close","<script language='javascript'>window.close();" +
                                            "window.returnValue=true;</script>");


			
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
