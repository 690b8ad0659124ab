/*
 * Drives the admin and notice pages through Site and checks both the HTML sent back and the rows
 * left behind, read through Db. Delete pages are checked for their closing script and for the
 * seeded row being gone. Most list and edit pages are expected to show Site.LicenceExpired. The
 * notice view and save tests also compare database state before and after, to show that nothing
 * was written. Each test builds its own Site, so no cookies or session carry over from one test to
 * the next.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>admin/ (menus, company) and i/ (desk, notices). Seeded rows use formids 5000-5999.</summary>
	public class AdminTests
	{
		[Theory]
		[InlineData("childMenu", "insert into childMenu(formid,parentMenuID,childMenuName,menuUrl) values(5001,5002,'子菜单','x.aspx')", "admin/menuDelete.aspx?5001", "<script>window.close();</script>")]
		[InlineData("parentMenu", "insert into parentMenu(formid,parentMenuName,parentMenuUrl) values(5001,'父菜单','x.aspx')", "admin/parentMenuDelete.aspx?id=5001", "alert('父菜单信息删除成功');window.close();")]
		[InlineData("oa_notice", "insert into oa_notice(formid,title,contents,status) values(5001,'公告','内容','N')", "i/notice_delete.aspx?id=5001", "<script>window.close();</script>")]
		public void DeleteRemovesItsRowAndCloses(string table, string seed, string path, string expected)
		{
			// Clearing formid 5001 first lets the insert succeed even when an earlier run left the
			// row behind. Each InlineData row uses its own table, so the three cases can share the
			// id without clashing.
			Db.Execute("delete from " + table + " where formid = 5001");
			Db.Execute(seed);
			Assert.Contains(expected, new Site().Get(path).Body);
			// Counting with the same where-clause proves the page really deleted the row, and did
			// more than print its closing script.
			Assert.Equal(0, Db.Count(table + " where formid = 5001"));
		}

		[Theory]
		[InlineData("admin/parentMenuDelete.aspx?id=x", "alert('父菜单信息删除失败');window.close();")]
		[InlineData("i/notice_delete.aspx?id=x", "alert('删除公告信息失败');window.close();")]
		public void DeleteWithANonNumericIdAlertsItsFailure(string path, string expected)
		{
			// An id of x cannot be read as a number, so these pages must answer with their failure
			// alert instead of an error page.
			Assert.Contains(expected, new Site().Get(path).Body);
		}

		[Theory]
		[InlineData("admin/admin_left.aspx")]
		[InlineData("admin/menuManage.aspx")]
		[InlineData("admin/menuAdd.aspx")]
		[InlineData("admin/menuEdit.aspx?type=edit/5001")]
		[InlineData("admin/parentMenuManage.aspx")]
		[InlineData("admin/parentMenuAdd.aspx")]
		[InlineData("admin/parentMenuEdit.aspx?id=5001")]
		[InlineData("admin/company.aspx")]
		[InlineData("admin/f_companyInfo.aspx")]
		[InlineData("i/i_left.aspx")]
		[InlineData("i/noticeList.aspx")]
		public void GatedPageShowsTheLicenceMessage(string path)
		{
			// The edit pages are given an id, but only the licence text is checked here, not any
			// row data.
			Assert.Contains(Site.LicenceExpired, new Site().Get(path).Body);
		}

		[Fact]
		public void ViewNoticeAlertsTheLicenceMessageAndLeavesTheNoticeUnread()
		{
			Db.Execute("delete from oa_notice where formid = 5010");
			Db.Execute("insert into oa_notice(formid,title,contents,status) values(5010,'公告','内容','N')");
			// Formid 5010 is seeded unread with status N so that its status can be checked after
			// the view.
			string body = new Site().Get("i/viewNotice.aspx?id=5010").Body;
			Assert.Contains("<script>alert('Error in ExecuteQuery!!!", body);
			Assert.Contains(Site.LicenceExpired, body);
			// The status must still be N, so a view whose query fails never marks the notice as
			// read.
			Assert.Equal("N", Db.Scalar("select status from oa_notice where formid = 5010"));
		}

		[Fact]
		public void NoticeAddSaveAlertsTheLicenceMessageAndWritesNothing()
		{
			Site site = new Site();
			Page form = site.Get("i/notice_Add.aspx");
			// The count is taken after the form is fetched and before the save, so only the
			// postback's effect is measured.
			int notices = Db.Count("oa_notice");
			Page page = site.PostBack("i/notice_Add.aspx", form, new Dictionary<string, string> { { "noticeTitle", "标题" }, { "noticeContents", "内容" }, { "saveBtn", "发布" } });
			Assert.Contains("<script>alert('获取最大ID信息出错!!! 错误提示:" + Site.LicenceExpired, page.Body);
			Assert.Equal(notices, Db.Count("oa_notice"));
		}

		// Login is licence-gated, so no session holds areaID: the desk compiles (chart stand-in
		// registered) and stops at Session["areaID"] before its first query.
		[Fact]
		public void MyDeskCompilesAndStopsAtTheMissingSession()
		{
			Page page = new Site().Get("i/i_myDeskWeb.aspx");
			Assert.Contains("NullReferenceException", page.Body);
			// The stack line pins the failure to i_myDeskWeb.Page_Load rather than to another page
			// in the chain.
			Assert.Contains("at soltaTra.i.i_myDeskWeb.Page_Load", page.Body);
		}

		[Theory]
		[InlineData("admin/main.aspx", "src=\"admin_contents.aspx?menuManage.aspx\"")]
		[InlineData("i/i_main.aspx", "src=\"i_contents.aspx?i_myDeskWeb.aspx\"")]
		[InlineData("admin/selectModalDialog.aspx", "<iframe id=\"dialog\"")]
		[InlineData("i/selectModalDialog.aspx", "<iframe id=\"dialog\"")]
		[InlineData("admin/sysPicInfo.aspx", "<form")]
		[InlineData("admin/j_companyInfo.aspx", "<option value=\"贸易\">贸易</option>")]
		public void PlainPageIsServed(string path, string expected)
		{
			Page page = new Site().Get(path);
			Assert.Equal(HttpStatusCode.OK, page.Status);
			Assert.Contains(expected, page.Body);
		}

		[Theory]
		[InlineData("admin/admin_contents.aspx?menuManage.aspx", "admin/menuManage.aspx")]
		[InlineData("i/i_contents.aspx?noticeList.aspx", "i/noticeList.aspx")]
		public void ContentsRedirectsToItsQueryString(string path, string target)
		{
			Page page = new Site().Get(path);
			// A 302 whose Location ends in the query text shows that the contents page uses its
			// raw query string as the redirect target. For example,
			// admin_contents.aspx?menuManage.aspx goes to admin/menuManage.aspx.
			Assert.Equal(HttpStatusCode.Found, page.Status);
			Assert.EndsWith(target, page.Location);
		}
	}
}
