/*
 * Shows current headquarters stock: every headquarter_Storage row joined to area for its area
 * name, bound straight to productStorageRp. The page also exposes today's date in nowDay.
 * Page_Load sets the date and then loads the data on every request.
 */
using System;
using System.Web;
using System.Data ;
using functionClass;
namespace soltaTra.storageManage
{
	/// <summary>
	/// 2006-8-18 仓库现有数据显示，只从总部仓库里读取
	/// </summary>
	public class storageList_Now : System.Web.UI.Page
	{
		public string nowDay ;		//当前时间
		protected System.Web.UI.WebControls.Repeater productStorageRp;
		private DataBaseLink db = new DataBaseLink();
        private dbLable dbAction = new dbLable();
        private void Page_Load(object sender, System.EventArgs e)
        {
            // ToShortDateString uses the server's current culture, so the format follows that
            // culture's short date pattern.
            nowDay = DateTime.Now.ToShortDateString();
            getStorageDataNow();
        }

        public void getStorageDataNow()
        {
            // The join is an inner join on areaID, so stock rows whose areaID has no matching area
            // row are not listed.
            string sqlstr = "select a.formid as formID,a.pCode as pCode,a.productName as productName,a.productType as productType,a.productSpec as productSpec,a.productNum as productNum,b.areaName as area from headquarter_Storage a,area b where a.areaID = b.areaID ";
            DataTable dt = db.ExecuteQueryReturnTable(sqlstr);
            productStorageRp.DataSource = dt;
            productStorageRp.DataBind();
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
			this.Load += new System.EventHandler(this.Page_Load);
		}
		#endregion
	}
}
