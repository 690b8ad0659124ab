/*
 * Adds a warehouse record from the form fields when saveBtn is clicked. saveBtn_Click requires
 * storageID and storageName and asks dbAction.getmaxID for the new formid. It then inserts all
 * eight columns in one statement, returns true to the dialog's opener and closes the window. Any
 * exception during the ID lookup or the insert is caught and shown as an alert.
 */
using System;
using System.Web;
using functionClass;

namespace soltaTra.storageManage
{
	public class storage_add : System.Web.UI.Page
	{

        #region 声明变量
		protected System.Web.UI.WebControls.TextBox productGroupName;
		protected System.Web.UI.WebControls.Button saveBtn;
		protected System.Web.UI.WebControls.TextBox storageNotes;
		protected System.Web.UI.WebControls.TextBox storageID;
		protected System.Web.UI.WebControls.TextBox storageName;
		protected System.Web.UI.WebControls.TextBox storageAddress;
		protected System.Web.UI.WebControls.TextBox storagePeople;
		protected System.Web.UI.WebControls.TextBox storageFax;
		protected System.Web.UI.WebControls.TextBox storagePhone;
        private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable() ;
        #endregion

		private void Page_Load(object sender, System.EventArgs e)
		{
		}

		#region Web 窗体设计器生成的代码
		override protected void OnInit(EventArgs e) {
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
		private void InitializeComponent() {
            this.saveBtn.Click += new System.EventHandler(this.saveBtn_Click);
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion

        private void saveBtn_Click(object sender, System.EventArgs e)
        {
            try 
            {
                // Both required fields are checked after Trim, so input of only spaces counts as
                // empty and gets the required-field alert.
                if (storageID.Text.Trim() != "" && storageName.Text.Trim() != "")
                {
                    // The value getmaxID returns for Formid in storage is used unchanged as the
                    // new row's formid.
                    int maxID = dbAction.getmaxID("Formid", "storage");
                    // Each text value is trimmed and has single quotes doubled so it stays inside
                    // its SQL string literal. formid is inserted as a bare number.
                    string sqlstr = "insert into storage(formid,storageid,storagename,storageaddress,storagepeople,storagephone,storagefax,notes)" +
                        "values(" + maxID + ",'" + storageID.Text.Trim().Replace("'", "''") + "','" + storageName.Text.Trim().Replace("'", "''") + "','" + storageAddress.Text.Trim().Replace("'", "''") + "','" + storagePeople.Text.Trim().Replace("'", "''") + "'," +
                        "'" + storagePhone.Text.Trim().Replace("'", "''") + "','" + storageFax.Text.Trim().Replace("'", "''") + "','" + storageNotes.Text.Trim().Replace("'", "''") + "')";
                    db.ExecuteTransaction(sqlstr);
                    // window.returnValue=true is what a showModalDialog caller receives once this
                    // window closes, so the opener can tell that a save happened.
                    Response.Write("<script>window.returnValue=true;alert('添加仓库成功');window.close();</script>");
                } 
                else 
                {
                    Response.Write("<script>alert('带*为必填内容');</script>");
                    return ;
                }
            }
            catch 
            {
                Response.Write("<script>alert('添加仓库出错');</script>");
            }
        }
    }
}
