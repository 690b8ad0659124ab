/*
 * Creates a sales order for a branch user. The first load proposes a sale number from today's date
 * and the next saleList formid, and attaches a confirmation prompt to the save button. Saving
 * validates the form and can check and reduce branch_storage for the session's area. It then sends
 * that update together with the saleList insert to ExecuteTransaction. Every outcome is reported
 * by an alert written into the response.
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

namespace soltaTra.user.sale
{
	public class saleAdd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox saleID;
		protected System.Web.UI.WebControls.TextBox productName;
		protected System.Web.UI.WebControls.TextBox pCode;
		protected System.Web.UI.WebControls.TextBox productTypeName;
		protected System.Web.UI.WebControls.TextBox productTypeID;
		protected System.Web.UI.WebControls.TextBox productNum;
		protected System.Web.UI.WebControls.TextBox productSpec;
		protected System.Web.UI.WebControls.TextBox money;
		protected System.Web.UI.WebControls.TextBox customer;
		protected System.Web.UI.WebControls.TextBox storageNotes;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.CheckBox confirmCheck;

		DataBaseLink db = new DataBaseLink();
		dbLable dbAction = new dbLable();
		formatFun formatStr = new formatFun();

		private void Page_Load(object sender, System.EventArgs e)
		{
			if(!this.Page.IsPostBack)
			{
				int saleID_maxID ;
				// This runs only on the first request, so a postback keeps the text in saleID,
				// which is saved as shown or as edited.
				saleID_maxID = dbAction.getmaxID("Formid","saleList");
				saleID.Text = formatStr.formatDateTime(System.DateTime.Now,"YYYYMMDD") + formatStr.formatID(saleID_maxID.ToString().Trim(),6);
			}
			// If the user cancels, confirm returns false and no postback happens, so saveBtn_Click
			// never runs.
			saveBtn.Attributes.Add("OnClick","return confirm('您确定新增该销售订单吗?添加后不再可以进行修改');");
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
				if(productName.Text.Trim() == "" || saleID.Text.Trim() == "" || productTypeName.Text.Trim() == "" || customer.Text.Trim() == "" ||productNum.Text.Trim() == "")
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}
				// A non-numeric quantity throws in Convert.ToInt32 and reaches the catch, which
				// gives the generic error alert instead of this message.
				if(Convert.ToInt32(productNum.Text) <= 0)
				{
					Response.Write("<script>alert('销售数量必须大于0');</script>");
					return;
				}
				//库存的修改与销售记录在同一事务中执行
				string sql2 = "";
				// When the box is unchecked, sql2 stays empty, and stock is neither checked nor
				// changed.
				if(confirmCheck.Checked)
				{
					string sql;
					// coalesce makes the sum 0 when the area holds none of this product. With 7 in
					// stock, a sale of 7 passes and a sale of 8 is refused, showing 7.
					sql = "select coalesce(sum(productNum),0) as productNum from branch_storage where pCode = '" + pCode.Text.ToString().Trim().Replace("'", "''") + "' and areaID = '" + Session["areaID"].ToString().Trim() + "'";
					DataTable dt_count_productNum = db.ExecuteQueryReturnTable(sql);
					if(Convert.ToInt32(productNum.Text) <= Convert.ToInt32(dt_count_productNum.Rows[0]["productNum"]))
					{
						sql2 = "update branch_storage set productNum = productNum - " + Convert.ToInt32(productNum.Text) + " where pCode = '" + pCode.Text.ToString().Trim().Replace("'", "''") + "' and areaID = '" + Session["areaID"].ToString().Trim() + "' ";
					}
					else
					{
						Response.Write("<script>alert('没有足够的库存产品进行此次销售, 现有该产品的库存量为: " + dt_count_productNum.Rows[0]["productNum"].ToString().Trim() + " ');</script>");
						return;
					}
				}

				int formID;
				// A fresh formid is taken at save time, so it may no longer match the number in
				// saleID.
				formID = dbAction.getmaxID("formid","saleList");
                string fromClass;
                // If Session has no employeeid, or the employee has no area row, this throws and
                // ends in the generic error alert.
                string sql_isBelongTo = "select a.belongto,a.areaID from area a,employee b where a.areaid=b.areaid and employeeid='" + Session["employeeid"].ToString().Trim() + "'";
                DataTable dt_isBelongTo = db.ExecuteQueryReturnTable(sql_isBelongTo);
                fromClass = dt_isBelongTo.Rows[0]["areaID"].ToString().Trim();
				string sql_insert;
				// customerID is stored empty, status starts as 'N', and crdate is the server's
				// time as text in its current culture.
				sql_insert = "insert into saleList(formid,saleID,fromClass,productName,pCode,productTypeID,productType,productSpec,productNum,money,customer,customerID,employeeID,crdate,status)values(" +
							formID + ",'" + saleID.Text.Trim().Replace("'", "''") + "','" + fromClass + "','" + productName.Text.Trim().Replace("'", "''") + "','" + pCode.Text.Trim().Replace("'", "''") + "','" + productTypeID.Text.Trim().Replace("'", "''") + "','" +
							productTypeName.Text.Trim().Replace("'", "''") + "','" + productSpec.Text.Trim().Replace("'", "''") + "'," + Convert.ToInt32(productNum.Text)  + ",'" + money.Text.Trim().Replace("'", "''") + "','" + customer.Text.Trim().Replace("'", "''") + "','','" +
							Session["employeeid"].ToString().Trim() + "','" + System.DateTime.Now.ToString().Trim() + "','N')";
				// The batch starts with a bare ';' when sql2 is empty.
				db.ExecuteTransaction(sql2 + ";" + sql_insert);
                Response.Write("<script>alert('销售信息添加成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('销售信息添加出错');</script>");
			}
		}

	}
}
