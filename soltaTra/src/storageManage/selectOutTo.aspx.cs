/*
 * Lets the user pick an out-storage destination from outToSelect and act on it when outToBtn is
 * clicked. The click handler is attached in InitializeComponent, which runs during Init, before
 * postback events are raised. The handler branches on the trimmed selected value.
 */
using System;
using System.Web;

namespace soltaTra.storageManage
{
	public class selectOutTo : System.Web.UI.Page
	{
        protected System.Web.UI.WebControls.DropDownList outToSelect;
        protected System.Web.UI.WebControls.Button outToBtn;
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
		private void InitializeComponent() 
        {
            this.outToBtn.Click += new System.EventHandler(this.outToBtn_Click);
            this.Load += new System.EventHandler(this.Page_Load);
		}

        private void outToBtn_Click(object sender, System.EventArgs e)
        {
            // Value "1" redirects to outStorageToArea.aspx, and "2" only shows an alert that the
            // function is suspended. Any other value does nothing.
            if (outToSelect.SelectedValue.ToString().Trim() == "1") Response.Redirect("outStorageToArea.aspx") ;
            if (outToSelect.SelectedValue.ToString().Trim() == "2") Response.Write("<script>alert('此功能暂停使用');</script>") ;
        }
		#endregion
	}
}
