/*
 * Edits a second group of fields on the same company row with formid 1: codes, staff count, owner,
 * bank details and registration numbers. On the first GET, loadCompanyInfo fills the boxes from
 * the row. Save runs saveCompanyInfo, which sends every value back in one parameterized UPDATE. It
 * then writes a script that returns true to the opener and closes the window, or else shows an
 * error alert.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Web;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;



using functionClass;


namespace soltaTra.admin
{
	/// <summary>
	/// f_companyInfo.
	/// </summary>
	public class f_companyInfo : System.Web.UI.Page
	{
		//文本框
		protected System.Web.UI.WebControls.TextBox CCode;
		/// <summary>
		/// Selected by matching the stored text against item text, and saved back as the selected
		/// item's text rather than its value.
		/// </summary>
		protected System.Web.UI.WebControls.DropDownList CPeopleCount;
		protected System.Web.UI.WebControls.TextBox COwner;
		protected System.Web.UI.WebControls.TextBox CBank;
		protected System.Web.UI.WebControls.TextBox CBank_Name;
		protected System.Web.UI.WebControls.TextBox CBank_Code;
		protected System.Web.UI.WebControls.TextBox CSW;
		protected System.Web.UI.WebControls.TextBox CHG;
		protected System.Web.UI.WebControls.TextBox CCK;
		protected System.Web.UI.WebControls.TextBox CP_Code;
		protected System.Web.UI.WebControls.TextBox EIDCode;
		protected System.Web.UI.WebControls.TextBox FormaRegCode;
		protected System.Web.UI.WebControls.TextBox OtherInfo;

		//保存....
		protected System.Web.UI.WebControls.Button saveBtn;

		//数据库
		private DataBaseLink db = new DataBaseLink();

		/// <summary>
		/// 页面装载...
		/// </summary>
		private void Page_Load(object sender, System.EventArgs e)
		{
			// Filling only on the first request lets the posted edits reach saveCompanyInfo
			// instead of being replaced by the stored values.
			if(!Page.IsPostBack)
			{
				//加载公司信息
				loadCompanyInfo();
			}
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e)
		{
			// CODEGEN: 该调用是 ASP.NET Web 窗体设计器所必需的。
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
			//保存公司其他信息....
			saveCompanyInfo();
		}

		//加载公司信息
		public void loadCompanyInfo()
		{
			//检索表
			string sql = "select * from company where formid=1";
			DataTable dt = db.ExecuteQueryReturnTable(sql);

			// Reads row 0 without a check, so the formid 1 row must exist. A DBNull column becomes
			// an empty string.
			CCode.Text = dt.Rows[0]["CCode"].ToString().Trim();
			// A staff count that is not one of the list's items keeps the list's default selection.
			ListItem people = CPeopleCount.Items.FindByText(dt.Rows[0]["CPeopleCount"].ToString().Trim());
			if(people != null)
			{
				// Clearing first leaves exactly one selected item, since a DropDownList with two
				// selected items cannot render.
				CPeopleCount.ClearSelection();
				people.Selected = true;
			}
			COwner.Text = dt.Rows[0]["COwner"].ToString().Trim();
			CBank.Text = dt.Rows[0]["CBank"].ToString().Trim();
			CBank_Name.Text = dt.Rows[0]["CBank_Name"].ToString().Trim();
			CBank_Code.Text = dt.Rows[0]["CBank_Code"].ToString().Trim();
			CSW.Text = dt.Rows[0]["CSW"].ToString().Trim();
			CHG.Text = dt.Rows[0]["CHG"].ToString().Trim();
			CCK.Text = dt.Rows[0]["CCK"].ToString().Trim();
			CP_Code.Text = dt.Rows[0]["CP_Code"].ToString().Trim();
			EIDCode.Text = dt.Rows[0]["EIDCode"].ToString().Trim();
			FormaRegCode.Text = dt.Rows[0]["FormaRegCode"].ToString().Trim();
			OtherInfo.Text = dt.Rows[0]["OtherInfo"].ToString().Trim();
		}

		//保存公司信息...
		public void saveCompanyInfo()
		{
			// Each trimmed value goes in as a parameter. CPeopleCount needs a selected item. Any
			// failure here ends in one generic alert.
			try
			{
				//构造update字符串
				string updateString = "update company set CCode=@CCode,CPeopleCount=@CPeopleCount,COwner=@COwner,"
									+ "CBank=@CBank,CBank_Name=@CBank_Name,CBank_Code=@CBank_Code,CSW=@CSW,CHG=@CHG,"
									+ "CCK=@CCK,CP_Code=@CP_Code,EIDCode=@EIDCode,FormaRegCode=@FormaRegCode,"
									+ "OtherInfo=@OtherInfo where formid=1";
				//执行
				db.ExecuteTransaction(updateString,
					new SqlParameter("@CCode", CCode.Text.Trim()),
					new SqlParameter("@CPeopleCount", CPeopleCount.SelectedItem.Text.Trim()),
					new SqlParameter("@COwner", COwner.Text.Trim()),
					new SqlParameter("@CBank", CBank.Text.Trim()),
					new SqlParameter("@CBank_Name", CBank_Name.Text.Trim()),
					new SqlParameter("@CBank_Code", CBank_Code.Text.Trim()),
					new SqlParameter("@CSW", CSW.Text.Trim()),
					new SqlParameter("@CHG", CHG.Text.Trim()),
					new SqlParameter("@CCK", CCK.Text.Trim()),
					new SqlParameter("@CP_Code", CP_Code.Text.Trim()),
					new SqlParameter("@EIDCode", EIDCode.Text.Trim()),
					new SqlParameter("@FormaRegCode", FormaRegCode.Text.Trim()),
					new SqlParameter("@OtherInfo", OtherInfo.Text.Trim()));

				// window.returnValue passes true to a caller that opened this page as a modal
				// dialog, before the window closes.
				Response.Write("<script>window.returnValue=true;alert('保存公司信息成功');window.close();</script>");
			}
			catch(Exception)
			{
				//弹出对话框
				Response.Write("<script>alert('保存公司信息出错');</script>");
			}
		}
	}
}
