/*
 * Checks sale deletion end to end against saleList. The sale, customer and report pages are
 * expected to show Site.LicenceExpired, their own alert or a null-reference error. Each report
 * menu must link to its picker page.
 */
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>Reports/ and SALE/: the sales, the customer picker, the report menus, pickers and reports.</summary>
	public class ReportsSaleTests
	{
		[Fact]
		public void SaleDeleteRemovesItsRowAndCloses()
		{
			Db.Execute("delete from saleList where formid = 7001");
			// Deleting formid 7001 first keeps a leftover row from blocking the insert.
			Db.Execute("insert into saleList(formid,saleID,productName,pCode,productNum,customer,status) values(7001,'S7001','电视','P7001',2,'张三','N')");
			Page page = new Site().Get("SALE/saleDelete.aspx?id=7001");
			Assert.Contains("<script>window.close();</script>", page.Body);
			Assert.Equal(0, Db.Count("saleList where formid = 7001"));
		}

		[Fact]
		public void SaleDeleteWithANonNumericIdAlertsItsFailure()
		{
			// A non-numeric id must give the failure alert and still close the window.
			Assert.Contains("alert('删除销售记录信息出错');window.close();", new Site().Get("SALE/saleDelete.aspx?id=abc").Body);
		}

		// sale_AreaReport, storageReport and stockReport read Session["uName"] before their query, and
		// no login can set it today (both logins are licence-gated), so they stop at that null.
		[Theory]
		[InlineData("SALE/salesList.aspx", "alert('销售信息初始化失败')")]
		[InlineData("SALE/salesList.aspx?saleID=S7002&customerName=%E5%BC%A0", "alert('销售信息初始化失败')")]
		[InlineData("SALE/saleAdd.aspx", Site.LicenceExpired)]
		[InlineData("SALE/customerList.aspx", Site.LicenceExpired)]
		[InlineData("Reports/selectArea.aspx", Site.LicenceExpired)]
		[InlineData("Reports/selectStorage.aspx", Site.LicenceExpired)]
		[InlineData("Reports/sale_AreaReport.aspx?areaID=A7001&areaName=x&sTime=&eTime=", "System.NullReferenceException")]
		[InlineData("Reports/storageReport.aspx?storageID=S7001&storageName=x", "System.NullReferenceException")]
		[InlineData("Reports/stockReport.aspx", "alert('Object reference not set to an instance of an object');window.close();")]
		public void GatedPagesShowTheLicenceMessageOrTheirAlert(string path, string expected)
		{
			// The second salesList case adds saleID and customerName filters and must fail the
			// same way. stockReport differs from the other two reports: it turns the null into an
			// alert that closes the window.
			Assert.Contains(expected, new Site().Get(path).Body);
		}

		[Theory]
		[InlineData("reportList.aspx", "selectArea.aspx")]
		[InlineData("saleLReportList.aspx", "selectArea.aspx")]
		[InlineData("buyReportList.aspx", "selectStorage.aspx")]
		[InlineData("branch_StorageReport.aspx", "selectStorage.aspx")]
		[InlineData("headquarter_StorageReport.aspx", "stockReport.aspx")]
		public void ReportMenusLeadToTheirPickers(string menu, string target)
		{
			// Menus are fetched under Reports/ and must link with a relative href, for example
			// buyReportList.aspx to selectStorage.aspx.
			Assert.Contains("href=\"" + target + "\"", new Site().Get("Reports/" + menu).Body);
		}
	}
}
