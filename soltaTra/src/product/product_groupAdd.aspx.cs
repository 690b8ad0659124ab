/*
 * Adds a product group: saveBtn_Click requires a group ID and name, obtains a formid from
 * dbAction.getmaxID for the productGroup table, inserts the row, and closes the window after a
 * success alert.
 */
namespace soltaTra.product
{
	using System;
	using System.Web;
	using System.Web.UI.WebControls;
	using System.Web.UI.HtmlControls;

	/// <summary>
	///	product_groupAdd 的摘要说明。
	/// </summary>
	
	public class product_groupAdd : System.Web.UI.Page
	{
		protected System.Web.UI.WebControls.TextBox productGroupName;
		protected System.Web.UI.WebControls.TextBox productGroupInfo;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.TextBox productGroupID;

		functionClass.dbLable dbAction = new functionClass.dbLable();
		functionClass.DataBaseLink db = new functionClass.DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
			// Nothing is prepared on first load; the form starts empty.
			if(!Page.IsPostBack)
			{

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
				if(productGroupID.Text.Trim()==""||productGroupName.Text.Trim()=="")
				{
					Response.Write("<script>alert('带*内容为必添项');</script>");
					return;
				}

				int formID = dbAction.getmaxID("FormID","productGroup");
				// Text values have single quotes doubled before going inside the SQL literals; the
				// description may be empty, and any failure, from getmaxID or the insert, shows
				// the failure alert and leaves the window open.
				string sql = "insert into productGroup(formid,productGroupID,productGroupName,productGroupInfo)"+
					"values("+formID+",'"+productGroupID.Text.Trim().Replace("'","''")+"','"+productGroupName.Text.ToString().Trim().Replace("'","''")+"','"+productGroupInfo.Text.ToString().Trim().Replace("'","''")+"')";
				db.ExecuteTransaction(sql);
				Response.Write("<script>alert('添加产品组信息成功');window.close();</script>");
			}
			catch(Exception)
			{
				Response.Write("<script>alert('添加产品组信息失败');</script>");
			}
		}
	}
}
