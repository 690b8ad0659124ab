/*
 * Records a shipment from headquarter stock to an area. Page_Load proposes a shipment number from
 * today's date and getmaxID on outStorage, and saveBtn_Click checks the form and the stock, then
 * writes an outstorage row with toclass 1 and status N together with the decrease of
 * headquarter_Storage. Every refusal or failure is reported by an alert.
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
	/// outStorageToArea 的摘要说明。
	/// </summary>
	public class outStorageToArea : System.Web.UI.Page
	{
		functionClass.DataBaseLink db = new functionClass.DataBaseLink();
		functionClass.dbLable dbAction = new functionClass.dbLable();
		functionClass.formatFun formatStr = new functionClass.formatFun();
		protected System.Web.UI.WebControls.TextBox outStorageID;
		protected System.Web.UI.WebControls.TextBox productName;
		protected System.Web.UI.WebControls.TextBox pCode;
		protected System.Web.UI.WebControls.TextBox productTypeName;
		protected System.Web.UI.WebControls.TextBox productTypeID;
		protected System.Web.UI.WebControls.TextBox productNum;
		protected System.Web.UI.WebControls.TextBox productSpec;
		protected System.Web.UI.WebControls.TextBox storageNotes;
		protected System.Web.UI.WebControls.TextBox areaID;
		protected System.Web.UI.WebControls.TextBox area;
		protected System.Web.UI.WebControls.Button saveBtn;

		private void Page_Load(object sender, System.EventArgs e)
		{
			// 在此处放置用户代码以初始化页面
			if(!this.IsPostBack)
			{
				int maxID = dbAction.getmaxID("Formid","outStorage");
				this.outStorageID.Text = formatStr.formatDateTime(DateTime.Now,"YYYYMMDD")+formatStr.formatID(maxID.ToString().Trim(),6);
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
				// productNum is required here, and the next check rejects zero or negative
				// amounts; text that is not an integer throws FormatException and ends in the
				// failure alert.
				if(this.outStorageID.Text.Trim()==""||productName.Text.Trim()==""||this.productTypeName.Text.Trim()==""||this.area.Text.Trim()==""||productNum.Text.Trim()=="")
				{
					Response.Write("<script>alert('带*内容为必填项');</script>");
					return;
				}
				if(Convert.ToInt32(this.productNum.Text) <= 0)
				{
					Response.Write("<script>alert('发货数量必须大于0');</script>");
					return;
				}

				//判断公司库中是否有该产品
				string totalSQL = "select * from headquarter_Storage where pCode = '"+this.pCode.Text.Trim().Replace("'","''")+"' and productNum>="+Convert.ToInt32(this.productNum.Text)+"";
				// The stock test is done in SQL: a row comes back only if a headquarter row for
				// the code holds at least the requested amount. With 8 in stock, asking for 10
				// returns nothing and the window closes after the refusal; asking for 8 proceeds
				// and leaves 0.
				DataTable totalDT = db.ExecuteQueryReturnTable(totalSQL);
				if(totalDT.Rows.Count>0)
				{
					// formid comes from a fresh getmaxID call at save time, not from the number
					// shown in outStorageID.
					int maxID = dbAction.getmaxID("formid","outStorage");

					// productNum is written as a quoted string here, unlike the integer used in
					// the update, and customer stays empty for area shipments.
					string sqlstr = "insert into outstorage(formid,outstorageID,toclass,productName,pcode,productNum,productTypeID,productType,productSpec,areaID,area,customer,crdate,employeeid,status)values("+maxID+",'"+this.outStorageID.Text.Trim().Replace("'","''")+"','1','"+this.productName.Text.Trim().Replace("'","''")+"','"+this.pCode.Text.Trim().Replace("'","''")+"','"+this.productNum.Text.Trim().Replace("'","''")+"','"+this.productTypeID.Text.Trim().Replace("'","''")+"','"+this.productTypeName.Text.Trim().Replace("'","''")+"','"+this.productSpec.Text.Trim().Replace("'","''")+"','"+this.areaID.Text.Trim().Replace("'","''")+"','"+this.area.Text.Trim().Replace("'","''")+"','','"+DateTime.Now.ToString().Trim()+"','"+Session["employeeid"].ToString().Trim()+"','N')";

					//修改公司仓库中存储量, 与发货记录在同一事务中执行
					string upNumSQL = "update headquarter_Storage set productNum = productNum - "+Convert.ToInt32(this.productNum.Text)+" where pCode = '"+this.pCode.Text.ToString().Trim().Replace("'","''")+"'";
					// Both statements go to ExecuteTransaction as one text joined by a semicolon,
					// so they are handed over in a single call.
					db.ExecuteTransaction(sqlstr + ";" + upNumSQL);

				}
				else
				{
					Response.Write("<script>alert('公司总库中无该产品或者无足够数量的产品进行发货');window.close();</script>");
					return;
				}
				Response.Write("<script>alert('发货记录添加成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('发货记录添加失败');</script>");
			}
		}
	}
}
