/*
 * Exercises the storageManage pages through Site, using GET requests and form postbacks, and
 * checks both the returned page text and the tables through Db. Tests seed their own rows with
 * fixed formids in the 8000s, deleting any leftover row first so reruns start from the same state,
 * and each test builds a fresh Site. Delete, reset, redirect and frame pages are checked for their
 * effect. The remaining pages are checked only for Site.LicenceExpired or their own alert, and the
 * add save is also checked for writing nothing.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>storageManage/: warehouses, goods in, shipments, stock.</summary>
	public class StorageTests
	{
		/// <summary>
		/// Derived table of the formid column from the four stock tables, counted as one; a count
		/// of 0 after the reset holds only when all four are empty. storage is not in the union, so
		/// its surviving row can be checked on its own.
		/// </summary>
		private const string Stock = "(select formid from InStorage union all select formid from outStorage"
			+ " union all select formid from headquarter_Storage union all select formid from branch_Storage) t";

		[Theory]
		[InlineData("storage", "storage_delete.aspx", "<script>window.close();</script>")]
		[InlineData("InStorage", "inStorage_delete.aspx", "<script>alert('删除产品入库记录成功');window.close();</script>")]
		[InlineData("outStorage", "outStorage_delete.aspx", "<script>alert('删除产品出库记录成功');window.close();</script>")]
		public void DeleteRemovesItsRowAndCloses(string table, string page, string expected)
		{
			// Deleting before inserting makes seeding repeatable, so a row left by an earlier
			// failed run cannot leave two rows with formid 8001.
			Db.Execute("delete from " + table + " where formid = 8001");
			Db.Execute("insert into " + table + "(formid) values(8001)");
			Assert.Contains(expected, new Site().Get("storageManage/" + page + "?id=8001").Body);
			// The body check alone would pass even if the row stayed, so the count confirms the
			// delete reached the table.
			Assert.Equal(0, Db.Count(table + " where formid = 8001"));
		}

		[Theory]
		[InlineData("storage_delete.aspx", "alert('删除仓库信息失败')")]
		[InlineData("inStorage_delete.aspx", "alert('删除产品入库信息失败')")]
		[InlineData("outStorage_delete.aspx", "alert('删除产品出库信息失败')")]
		public void DeleteWithANonNumericIdAlertsItsFailure(string page, string expected)
		{
			// An id of x is not a number, and each page is expected to answer with its own failure
			// alert rather than delete anything.
			Assert.Contains(expected, new Site().Get("storageManage/" + page + "?id=x").Body);
		}

		[Fact]
		public void SetDataBaseNullEmptiesTheStockTablesOnly()
		{
			// storage is seeded alongside the four stock tables so the test can show the reset
			// leaves it untouched.
			foreach (string table in new[] { "InStorage", "outStorage", "headquarter_Storage", "branch_Storage", "storage" })
			{
				Db.Execute("delete from " + table + " where formid = 8002");
				Db.Execute("insert into " + table + "(formid) values(8002)");
			}
			Site site = new Site();
			// The page is fetched first and passed to PostBack together with the button name and
			// caption that trigger the reset.
			site.PostBack("storageManage/setDataBaseNull.aspx", site.Get("storageManage/setDataBaseNull.aspx"),
				new Dictionary<string, string> { { "setDataBaseNullBtn", "初始化" } });
			Assert.Equal(0, Db.Count(Stock));
			Assert.Equal(1, Db.Count("storage where formid = 8002"));
			// Only the storage row survives the reset, so it is the only one this test removes
			// itself.
			Db.Execute("delete from storage where formid = 8002");
		}

		[Fact]
		public void SelectOutToLeadsToAreasAndPausesCustomers()
		{
			Site site = new Site();
			Page form = site.Get("storageManage/selectOutTo.aspx");
			// The same fetched form is posted twice, once for each value of outToSelect.
			Page toArea = site.PostBack("storageManage/selectOutTo.aspx", form, new Dictionary<string, string> { { "outToSelect", "1" }, { "outToBtn", "确定" } });
			// Choice 1 answers with a 302 whose Location ends with the area shipment page.
			Assert.Equal(HttpStatusCode.Found, toArea.Status);
			Assert.EndsWith("outStorageToArea.aspx", toArea.Location);
			Page toCustomer = site.PostBack("storageManage/selectOutTo.aspx", form, new Dictionary<string, string> { { "outToSelect", "2" }, { "outToBtn", "确定" } });
			// Choice 2 does not redirect; the page comes back with an alert instead.
			Assert.Contains("alert('此功能暂停使用')", toCustomer.Body);
		}

		[Theory]
		[InlineData("s_main.aspx", "src=\"storage_Left.aspx\"")]
		[InlineData("storage_Left.aspx", "href=\"storage_contents.aspx?productList_IN.aspx\"")]
		[InlineData("selectModalDialog.aspx", "<iframe id=\"dialog\"")]
		public void FramesAndMenuAreServed(string page, string expected)
		{
			Assert.Contains(expected, new Site().Get("storageManage/" + page).Body);
		}

		[Fact]
		public void ContentsRedirectsToItsQueryString()
		{
			// The whole query string is taken as the target, so ?storage_List.aspx yields a 302 to
			// storage_List.aspx.
			Page page = new Site().Get("storageManage/storage_contents.aspx?storage_List.aspx");
			Assert.Equal(HttpStatusCode.Found, page.Status);
			Assert.EndsWith("storage_List.aspx", page.Location);
		}

		[Theory]
		[InlineData("storage_List.aspx?storageName=a&storagePeople=b", Site.LicenceExpired)]
		[InlineData("storage_edit.aspx?id=8003", Site.LicenceExpired)]
		[InlineData("storageHaveProductDetail.aspx?storageID=S1&storageName=N", Site.LicenceExpired)]
		[InlineData("shortStorageList.aspx", Site.LicenceExpired)]
		[InlineData("productList_IN.aspx", "alert('产品入库信息初始化出错')")]
		[InlineData("inStorageAdd.aspx", Site.LicenceExpired)]
		[InlineData("productList_OUT.aspx", "alert('产品出库信息初始化出错')")]
		[InlineData("outStorageToArea.aspx", Site.LicenceExpired)]
		[InlineData("outStorageToCustomer.aspx", Site.LicenceExpired)]
		[InlineData("selectProduct.aspx", "alert('产品列表初始化出错');window.close();")]
		[InlineData("storageList_Now.aspx", Site.LicenceExpired)]
		public void GatedPageShowsTheLicenceOrItsAlert(string page, string expected)
		{
			// Each page shows either the licence message or, where its first failure is caught,
			// its own initialization alert.
			Assert.Contains(expected, new Site().Get("storageManage/" + page).Body);
		}

		[Fact]
		public void StorageAddSaveAlertsInPlaceOfTheLicenceMessageAndWritesNothing()
		{
			// The count is taken before the save, so any insert shows up as a difference whatever
			// formid it was given.
			int rows = Db.Count("storage");
			Site site = new Site();
			Page page = site.PostBack("storageManage/storage_add.aspx", site.Get("storageManage/storage_add.aspx"),
				new Dictionary<string, string> { { "storageID", "S8004" }, { "storageName", "总库" }, { "saveBtn", "保存" } });
			// The save answers with its own alert rather than the licence message, and the
			// unchanged count confirms no row was written.
			Assert.Contains("alert('添加仓库出错')", page.Body);
			Assert.Equal(rows, Db.Count("storage"));
		}
	}
}
