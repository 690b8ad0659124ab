/*
 * Records one product receipt into InStorage, then adds its quantity to the matching
 * headquarter_Storage row or creates that row. On the first request Page_Load proposes a receipt
 * number from the current date and getmaxID on InStorage; saveBtn_Click then validates the form,
 * writes the receipt and adjusts headquarter stock, in that order. Session values belongTo,
 * employeeid and areaID must be set, otherwise ToString throws and the generic error alert is
 * shown.
 */
using System;
using System.Data;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;

namespace soltaTra.storageManage
{
	/// <summary>
	/// inStorageAdd 的摘要说明。
	/// </summary>
	public class inStorageAdd : System.Web.UI.Page
	{
		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
		functionClass.dbLable dbAction = new functionClass.dbLable();
		functionClass.formatFun formatStr = new functionClass.formatFun();
		protected System.Web.UI.WebControls.TextBox storageName;
		protected System.Web.UI.WebControls.TextBox storagePhone;
		protected System.Web.UI.WebControls.TextBox storageNotes;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.TextBox inStorageID;
		protected System.Web.UI.WebControls.TextBox storageID;
		protected System.Web.UI.WebControls.TextBox productName;
		protected System.Web.UI.WebControls.TextBox productTypeID;
		protected System.Web.UI.WebControls.TextBox productTypeName;
		protected System.Web.UI.WebControls.TextBox pCode;
		protected System.Web.UI.WebControls.TextBox productNum;
		protected System.Web.UI.WebControls.TextBox productSpec;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				int maxID = dbAction.getmaxID("Formid","InStorage");
				// The number is the YYYYMMDD date text followed by formatID applied to maxID with
				// 6; it is only shown to the user, since the saved formid comes from a fresh
				// getmaxID call at save time.
				this.inStorageID.Text = formatStr.formatDateTime(DateTime.Now,"YYYYMMDD")+formatStr.formatID(maxID.ToString().Trim(),6);
			}

			// The attribute is added on every request; returning false from confirm stops the
			// postback, so saveBtn_Click runs only after the user agrees.
			this.saveBtn.Attributes.Add("OnClick","return confirm('您确定要入库吗?入库后不再可以进行修改');");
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
				// productNum is not part of this check; an empty or non-numeric quantity makes
				// Convert.ToInt32 throw FormatException below, which ends in the generic error
				// alert.
				if(this.inStorageID.Text.Trim()==""||productName.Text.Trim()==""||this.productTypeName.Text.Trim()=="")
				{
					Response.Write("<script>alert('带*为必填内容');</script>");
					return;
				}

				string sqlstr = "";

				int maxID = dbAction.getmaxID("Formid","InStorage");

				// When belongTo is 1 a storage must be chosen and storageID is stored; otherwise
				// storageID is saved as an empty string. Either way, belongTo itself fills
				// toClass.
				if(Session["belongTo"].ToString().Trim()=="1")
				{
					if(this.storageName.Text.Trim()=="")
					{
						Response.Write("<script>alert('请选择仓库');</script>");
						return;
					}
					sqlstr = "insert into InStorage(formid,inStorageID,toClass,productName,pCode,storageID,productNum,productTypeID,productType,productSpec,crdate,employeeid)values("+maxID+",'"+this.inStorageID.Text.ToString().Trim().Replace("'","''")+"','"+Session["belongTo"].ToString().Trim()+"','"+this.productName.Text.Trim().Replace("'","''")+"','"+this.pCode.Text.Trim().Replace("'","''")+"','"+this.storageID.Text.Trim().Replace("'","''")+"',"+Convert.ToInt32(this.productNum.Text)+",'"+this.productTypeID.Text.Trim().Replace("'","''")+"','"+this.productTypeName.Text.Trim().Replace("'","''")+"','"+this.productSpec.Text.ToString().Trim().Replace("'","''")+"','"+DateTime.Now.ToString().Trim()+"','"+Session["employeeid"].ToString().Trim()+"')";
				}
				else
				{
					sqlstr = "insert into InStorage(formid,inStorageID,toClass,productName,pCode,storageID,productNum,productTypeID,productType,productSpec,crdate,employeeid)values("+maxID+",'"+this.inStorageID.Text.Trim().Replace("'","''")+"','"+Session["belongTo"].ToString().Trim()+"','"+this.productName.Text.Trim().Replace("'","''")+"','"+this.pCode.Text.Trim().Replace("'","''")+"','',"+Convert.ToInt32(this.productNum.Text)+",'"+this.productTypeID.Text.Trim().Replace("'","''")+"','"+this.productTypeName.Text.Trim().Replace("'","''")+"','"+this.productSpec.Text.ToString().Trim().Replace("'","''")+"','"+DateTime.Now.ToString().Trim()+"','"+Session["employeeid"].ToString().Trim()+"')";
				}

				db.ExecuteTransaction(sqlstr);

				//更新公司总库中存储量
				string searchSQL = "select * from headquarter_Storage where pCode='"+this.pCode.Text.ToString().Trim().Replace("'","''")+"'";
				DataTable searchDT = db.ExecuteQueryReturnTable(searchSQL);
				// The condition holds only for exactly one row. For stock 10 and a receipt of 5
				// the row becomes 15; with zero rows, or more than one, a new row is inserted
				// instead.
				if(searchDT.Rows.Count>0 && searchDT.Rows.Count==1)
				{
					string upQuantitySQL = "update headquarter_Storage set productNum = productNum + "+Convert.ToInt32(this.productNum.Text)+" where pCode = '"+this.pCode.Text.ToString().Trim().Replace("'","''")+"'";
					db.ExecuteTransaction(upQuantitySQL);
				}
				else
				{
					int newMaxID = dbAction.getmaxID("formid","headquarter_Storage");
					string newSQL = "insert into headquarter_Storage(formid,pcode,productName,productType,productSpec,productNum,areaID)values("+newMaxID+",'"+this.pCode.Text.Trim().Replace("'","''")+"','"+this.productName.Text.Trim().Replace("'","''")+"','"+this.productTypeName.Text.Trim().Replace("'","''")+"','"+this.productSpec.Text.Trim().Replace("'","''")+"','"+Convert.ToInt32(this.productNum.Text)+"','"+Session["areaID"].ToString().Trim()+"')";
					db.ExecuteTransaction(newSQL);
				}

				// window.returnValue is set before closing, so a page that opened this one with
				// showModalDialog can tell that the save succeeded.
				Response.Write("<script>window.returnValue=true;alert('添加产品入库信息成功');window.close();</script>");

			}
			catch(Exception)
			{
				Response.Write("<script>alert('添加产品入库信息出错');</script>");
			}
		}
	}
}
