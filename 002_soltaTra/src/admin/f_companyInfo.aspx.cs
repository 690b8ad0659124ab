using System;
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
		/// These fields are bound to the server controls of the same ID in the markup, so each name
		/// must match its control ID.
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
			
		}

		#region Web 窗体设计器生成的代码
		/// <summary>
		/// The handlers are attached during Init, so they are in place before Load and the postback
		/// click event are raised.
		/// </summary>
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
		}
	}
}
