using Xunit;

namespace soltaTra.Tests
{
	/// <summary>sysManage/: areas, departments, employees.</summary>
	public class SysManageTests
	{
		[Fact]
		public void AreaDeleteRemovesItsRowAndCloses()
		{
			Db.Execute("delete from area where formid = 301");
			Db.Execute("insert into area(formid,areaID,areaName,belongTo) values(301,'A301','华东','2')");
			Page page = new Site().Get("sysManage/areaDelete.aspx?id=301");
			Assert.Contains("<script>window.close();</script>", page.Body);
			Assert.Equal(0, Db.Count("area where formid = 301"));
		}

		[Fact]
		public void AreaDeleteWithoutAnIdAlertsItsFailure()
		{
			Assert.Contains("alert('删除区域信息失败')", new Site().Get("sysManage/areaDelete.aspx").Body);
		}

		[Fact]
		public void AreaListAlertsInPlaceOfTheLicenceMessageAndWritesNothing()
		{
			int areas = Db.Count("area");
			Assert.Contains("alert('区域列表信息初始化出错')", new Site().Get("sysManage/areaList.aspx").Body);
			Assert.Equal(areas, Db.Count("area"));
		}
	}
}
