/*
 * Covers the branch-user pages under user/: frame and menu pages, the query-string redirectors,
 * menu and sale deletes, and pages that need a branch login. Every request goes through a fresh
 * Site that never logs in. Frame tests require a 200 and a fragment of the markup, redirectors
 * require a 302 whose Location ends with the target, and pages that fail early must show the
 * licence message or their own alert. Data tests seed rows with formids in the 10000s, clearing
 * old ones first, and read the tables back through Db to confirm what was or was not written.
 */
using System;
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>user/: the branch users' frames and desk, their menu admin (user/admin), sales (user/sale) and storage (user/storage).</summary>
	public class UserTests
	{
		[Theory]
		[InlineData("user/index.aspx", "<frame name=\"user_main\" src=\"user_main.aspx\">")]
		[InlineData("user/user_main.aspx", "src=\"u_contents.aspx?myDeskWeb.aspx\"")]
		[InlineData("user/welcome.aspx", "欢迎使用本系统")]
		[InlineData("user/bottomFram.aspx", "分支机构管理系统")]
		[InlineData("user/admin/admin_main.aspx", "src=\"admin_contents.aspx?parentMenuList.aspx\"")]
		[InlineData("user/admin/admin_left.aspx", "href=\"admin_contents.aspx?childMenuList.aspx\" target=\"admin_contents\"")]
		[InlineData("user/sale/s_main.aspx", "<frame name=\"sale_main\" src=\"saleList.aspx\">")]
		[InlineData("user/sale/sale_left.aspx", "href=\"saleAdd.aspx\"")]
		[InlineData("user/sale/selectModalDialog.aspx", "<iframe id=\"dialog\"")]
		[InlineData("user/storage/s_main.aspx", "src=\"s_contents.aspx?product_in.aspx\"")]
		[InlineData("user/storage/s_left.aspx", "href=\"s_contents.aspx?storageList_Now.aspx\" target=\"s_contents\"")]
		[InlineData("user/storage/selectModalDialog.aspx", "<iframe id=\"dialog\"")]
		[InlineData("user/storage/productSearch.aspx", "<option value=\"2\">产品名称</option>")]
		public void FramesMenusAndHostsAreServed(string path, string expected)
		{
			Page page = new Site().Get(path);
			// Status is checked before the body, so an error page that happens to contain the
			// fragment still fails the test.
			Assert.Equal(HttpStatusCode.OK, page.Status);
			Assert.Contains(expected, page.Body);
		}

		[Theory]
		[InlineData("user/u_contents.aspx", "/user/welcome.aspx")]
		[InlineData("user/u_contents.aspx?myDeskWeb.aspx", "/user/myDeskWeb.aspx")]
		[InlineData("user/admin/admin_contents.aspx?childMenuList.aspx", "/user/admin/childMenuList.aspx")]
		[InlineData("user/storage/s_contents.aspx?product_in.aspx", "/user/storage/product_in.aspx")]
		[InlineData("user/sysManage/sys_conntents.aspx?employeeList.aspx", "/user/sysManage/employeeList.aspx")]
		public void RedirectorsGoToTheirQueryString(string path, string location)
		{
			Page page = new Site().Get(path);
			Assert.Equal(HttpStatusCode.Found, page.Status);
			// With no query string u_contents falls back to welcome.aspx. Otherwise the target is
			// resolved relative to the redirector's own folder; for example,
			// user/admin/admin_contents.aspx?childMenuList.aspx goes to
			// /user/admin/childMenuList.aspx.
			Assert.EndsWith(location, page.Location);
		}

		[Theory]
		[InlineData("user/storage/s_contents.aspx?http://example.com/")]
		[InlineData("user/sysManage/sys_conntents.aspx?http://example.com/")]
		public void RedirectorsDoNotLeaveTheSite(string path)
		{
			Page page = new Site().Get(path);
			// A full external URL in the query string is not followed: the page answers 200 and
			// carries no Location header.
			Assert.Equal(HttpStatusCode.OK, page.Status);
			Assert.Null(page.Location);
		}

		[Theory]
		[InlineData("user/admin/childMenuDelete.aspx", "u_childMenu", "alert('删除子菜单成功');window.close();")]
		[InlineData("user/admin/parentMenuDelete.aspx", "u_parentMenu", "alert('父菜单信息删除成功');window.close();")]
		public void MenuDeletesRemoveTheirRowAndClose(string path, string table, string alert)
		{
			// Both menus are cleared and reseeded for either page, since the child row points at
			// the parent through parentMenuID 10001.
			Db.Execute("delete from u_parentMenu where formid = 10001");
			Db.Execute("delete from u_childMenu where formid = 10001");
			Db.Execute("insert into u_parentMenu(formid,parentMenuName,parentMenuUrl) values(10001,'销售','sale/s_main.aspx')");
			Db.Execute("insert into u_childMenu(formid,parentMenuID,childMenuName,menuUrl) values(10001,10001,'销售记录','sale/s_main.aspx')");
			Assert.Contains(alert, new Site().Get(path + "?id=10001").Body);
			// Only the table belonging to the page under test is checked; the other seeded row is
			// removed by the next run's cleanup.
			Assert.Equal(0, Db.Count(table + " where formid = 10001"));
		}

		// Their first query is refused and not caught: the error page carries the licence message, so the
		// edit and add forms never render and their saves cannot be reached.
		[Theory]
		[InlineData("user/top.aspx")]
		[InlineData("user/left.aspx")]
		[InlineData("user/admin/parentMenuList.aspx")]
		[InlineData("user/admin/parentMenuEdit.aspx?id=10002")]
		[InlineData("user/admin/childMenuList.aspx")]
		[InlineData("user/admin/childMenuAdd.aspx")]
		[InlineData("user/admin/childMenuEdit.aspx?id=10002")]
		[InlineData("user/sale/saleAdd.aspx")]
		public void GatedPagesShowTheLicenceMessage(string path)
		{
			Assert.Contains(Site.LicenceExpired, new Site().Get(path).Body);
		}

		// Without a branch login (Session["areaID"]) these answer with their alert or, uncaught, the error page.
		[Theory]
		[InlineData("user/sale/saleList.aspx?saleID=S1&customerName=", "alert('销售信息初始化失败')")]
		[InlineData("user/storage/product_in.aspx", "alert('未入库产品信息初始化出错')")]
		[InlineData("user/storage/productList_In.aspx", "alert('未入库产品信息初始化出错')")]
		[InlineData("user/storage/product_inOver.aspx", "alert('已入库产品信息初始化出错')")]
		[InlineData("user/myDeskWeb.aspx", "Object reference not set")]
		[InlineData("user/storage/storageList_Now.aspx", "Object reference not set")]
		public void BranchPagesWithoutALoginAnswerAsTheirCodeDoes(string path, string expected)
		{
			// Contains lets an expected fragment match either a page's own alert or the runtime's
			// error text.
			Assert.Contains(expected, new Site().Get(path).Body);
		}

		[Fact]
		public void SaleDeleteWithoutALoginAlertsAndKeepsTheRow()
		{
			Db.Execute("delete from saleList where formid = 10003");
			Db.Execute("insert into saleList(formid,saleID,fromClass,productName,productNum) values(10003,'S10003','B1','显示器',2)");
			// Without a branch login the delete alerts its failure, and the count of 1 shows the
			// row is still there.
			Assert.Contains("alert('删除销售记录信息出错');window.close();", new Site().Get("user/sale/saleDelete.aspx?id=10003").Body);
			Assert.Equal(1, Db.Count("saleList where formid = 10003"));
		}

		[Fact]
		public void ShouldInConfirmAlertsItsFailureAndLeavesTheShipmentUnreceived()
		{
			Db.Execute("delete from outStorage where formid = 10004");
			Db.Execute("insert into outStorage(formid,outStorageID,pCode,productName,productNum,areaID,status) values(10004,'O10004','P1','显示器',3,'B1','N')");
			// branch_Storage is counted beforehand, so any stock added by the confirm would show
			// up as a difference.
			int stock = Db.Count("branch_Storage");
			Assert.Contains("alert('产品入库失败');window.close();", new Site().Get("user/storage/product_shouldInConfirm.aspx?id=10004").Body);
			// status stays N, so the shipment is not marked received, and the unchanged count
			// shows no stock was added.
			Assert.Equal("N", Db.Scalar("select status from outStorage where formid = 10004"));
			Assert.Equal(stock, Db.Count("branch_Storage"));
		}

		[Fact]
		public void ProductSearchWithoutALoginAsksToLogInAgain()
		{
			Site site = new Site();
			Page form = site.Get("user/storage/productSearch.aspx");
			// serarchSelect is the field name the page uses, spelled as it stands; value 1 with
			// keyWords P1 runs a search.
			Page page = site.PostBack("user/storage/productSearch.aspx", form,
				new Dictionary<string, string> { { "serarchSelect", "1" }, { "keyWords", "P1" }, { "queryBtn", "查询" } });
			// Only the tail of the alert is matched, and it asks the user to log in again.
			Assert.Contains(",请重新登陆进行相关操作!');", page.Body);
		}
	}
}
