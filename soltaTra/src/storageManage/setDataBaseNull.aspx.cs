/*
 * Clears the in-storage, out-storage, headquarters stock and branch stock tables when
 * setDataBaseNullBtn is clicked. Page_Load attaches a browser confirm to the button. Only a
 * confirmed click posts back and reaches setDataBaseNullBtn_Click.
 */
using System;
using System.Web;
using functionClass;

namespace soltaTra.storageManage
{
	/// <summary>
	///2007-1-25 重新进出货数据清零
	/// </summary>
	public class setDataBaseNull : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.Button setDataBaseNullBtn;
		private DataBaseLink db = new DataBaseLink();

		private void Page_Load(object sender, System.EventArgs e)
		{
            // When confirm returns false, the client click is cancelled, so no postback happens
            // and nothing is deleted.
            setDataBaseNullBtn.Attributes.Add("OnClick", "return confirm('确定要初始化吗?');");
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
			this.setDataBaseNullBtn.Click += new System.EventHandler(this.setDataBaseNullBtn_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}
        private void setDataBaseNullBtn_Click(object sender, System.EventArgs e)
        {
            // The four deletes run as separate calls in this order. Nothing here catches
            // exceptions, so a throw from one call stops the ones after it.
            string sqlstr1 = "delete from inStorage " ;
            db.ExecuteTransaction(sqlstr1);
            string sqlstr2 = "delete from outStorage";
            db.ExecuteTransaction(sqlstr2);
            string sqlstr3 = "delete from headquarter_Storage";
            db.ExecuteTransaction(sqlstr3);
            string sqlstr4 = "delete from branch_Storage";
            db.ExecuteTransaction(sqlstr4);
        }
		#endregion
	}
}
