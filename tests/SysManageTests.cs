/*
 * Drives the sysManage pages for areas, departments and employees, plus one user/sysManage list,
 * through Site and checks their output and the area, dept and employee tables through Db. Open
 * fetches a page and posts its form back with fields parsed from a compact name=value list plus
 * the save button. Seed puts the same formid into all three tables, and Counts snapshots their
 * sizes. Tests seed before acting, so each page finds a known row to delete or edit.
 */
using System.Collections.Generic;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>sysManage/ (areas, departments, employees) and user/sysManage/. Seeded rows use formid 9000-9999.</summary>
	public class SysManageTests
	{
		/// <summary>
		/// Seed walks this list, but Counts names the same three tables itself, so the two must
		/// change together.
		/// </summary>
		private static readonly string[] Tables = { "area", "dept", "employee" };

		/// <summary>Gets the page and posts its form back with the "name=value;..." fields and the save button.</summary>
		private static Page Open(string path, string fields)
		{
			Site site = new Site();
			Page page = site.Get(path);
			// saveBtn goes in first, so a field also named saveBtn in the list would overwrite its
			// value.
			Dictionary<string, string> form = new Dictionary<string, string> { { "saveBtn", "保存" } };
			foreach (string field in fields.Split(';'))
				form[field.Split('=')[0]] = field.Split('=')[1];
			return site.PostBack(path, page, form);
		}

		private static void Seed(int formid)
		{
			foreach (string table in Tables)
			{
				// formid travels as parameter @p0, and delete-then-insert keeps reseeding
				// repeatable across runs.
				Db.Execute("delete from " + table + " where formid = @p0", formid);
				Db.Execute("insert into " + table + "(formid) values(@p0)", formid);
			}
		}

		private static string Counts()
		{
			return Db.Count("area") + "," + Db.Count("dept") + "," + Db.Count("employee");
		}

		[Theory]
		[InlineData("areaDelete", "area", "删除区域信息失败")]
		[InlineData("deptDelete", "dept", "删除部门信息失败")]
		[InlineData("employeeDelete", "employee", "删除员工信息失败")]
		public void DeletePagesRemoveTheirRowAndCloseAndAlertWithoutAnId(string page, string table, string failure)
		{
			Seed(9001);
			Site site = new Site();
			// The same Site serves both requests; the second one sends no id.
			Assert.Contains("<script>window.close();</script>", site.Get("sysManage/" + page + ".aspx?id=9001").Body);
			Assert.Equal(0, Db.Count(table + " where formid = 9001"));
			// Without an id each page alerts its own failure message and still closes the window.
			Assert.Contains("alert('" + failure + "');window.close();", site.Get("sysManage/" + page + ".aspx").Body);
		}

		[Theory]
		[InlineData("areaEdit", "area", "areaID=A9002;areaName=华南", "保存区域信息成功")]
		[InlineData("deptEdit", "dept", "deptID=D9002;deptName=财务部", "保存部门信息成功")]
		[InlineData("employeeEdit", "employee", "employeeID=E9002;employeeName=李四;deptID=D9002;areaID=A9002;status=N", "员工信息保存成功")]
		public void EditSavesPostedBackFromTheFormUpdateTheRow(string page, string table, string fields, string success)
		{
			Seed(9002);
			// Open posts the listed fields plus the save button, and the page must alert its
			// success and close.
			Assert.Contains("alert('" + success + "');window.close()", Open("sysManage/" + page + ".aspx?id=9002", fields).Body);
			// Each posted value is read back from the column of the same name; for example,
			// areaName in row 9002 must now be 华南.
			foreach (string field in fields.Split(';'))
				Assert.Equal(field.Split('=')[1], Db.Scalar("select " + field.Split('=')[0] + " from " + table + " where formid = 9002"));
		}

		[Theory]
		[InlineData("sysManage/sysManage_left.aspx", Site.LicenceExpired)]
		[InlineData("sysManage/areaList.aspx", "alert('区域列表信息初始化出错')")]
		[InlineData("sysManage/deptList.aspx", Site.LicenceExpired)]
		[InlineData("sysManage/employeeList.aspx", "alert('员工列表信息初始化出错')")]
		[InlineData("sysManage/areaEdit.aspx?id=9003", "alert('区域信息初始化出错')")]
		[InlineData("sysManage/deptEdit.aspx?id=9003", "部门信息初始化失败")]
		[InlineData("sysManage/employeeEdit.aspx?id=9003", "alert('员工信息初始化出错')")]
		[InlineData("sysManage/selectArea.aspx", "alert('区域信息初始化出错')")]
		[InlineData("sysManage/selectDept.aspx", "alert('部门信息初始化出错')")]
		[InlineData("user/sysManage/employeeList.aspx?employeeID=&employeeName=", "alert('员工列表信息初始化出错')")]
		public void GatedPagesShowTheLicenceMessageOrTheirAlert(string path, string expected)
		{
			Assert.Contains(expected, new Site().Get(path).Body);
		}

		[Theory]
		[InlineData("sysManage/areaAdd.aspx", "areaID=A9003;areaName=华北", "alert('添加区域信息出错')")]
		[InlineData("sysManage/deptAdd.aspx", "deptID=D9003;deptName=销售部", "alert('添加部门信息出错')")]
		[InlineData("sysManage/employeeAdd.aspx", "employeeID=E9003;employeeName=王五;dept=销售部;deptID=D9003;area=华北;areaID=A9003", "alert('添加员工信息出错')")]
		public void GatedAddSavesShowTheirAlertAndWriteNothing(string path, string fields, string expected)
		{
			Seed(9003);
			// Counts joins the three sizes into one string such as 5,3,12, so a single comparison
			// shows that none of the tables grew.
			string counts = Counts();
			Assert.Contains(expected, Open(path, fields).Body);
			Assert.Equal(counts, Counts());
		}
	}
}
