/*
 * Exercises the product pages: deleting and editing product types, the product edit form's checks
 * and save, the add page's dataStr prefill, file uploads and the contents redirect. Tests seed
 * their own rows through Db and post forms through Site.PostBack with field sets built by Fields.
 * They read rows back with Row, so every saved column is compared at once. Pages that fail on load
 * are expected to show Site.LicenceExpired or their own alert, and the save and delete tests
 * compare row counts before and after to show nothing was written. Upload tests remove their files
 * before and after each run.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text.RegularExpressions;
using Xunit;

namespace soltaTra.Tests
{
	/// <summary>product/: products, groups, types, uploads. Seeded rows use formid 6000-6999.</summary>
	public class ProductTests
	{
		/// <summary>
		/// Turns a query-style string into form fields by splitting on &amp; and then at the first
		/// =, so a value may itself contain =. Nothing is URL-decoded, a later duplicate key
		/// overwrites an earlier one, and every pair must hold an = or Substring throws.
		/// </summary>
		private static Dictionary<string, string> Fields(string query)
		{
			Dictionary<string, string> fields = new Dictionary<string, string>();
			foreach (string pair in query.Split('&'))
				fields[pair.Substring(0, pair.IndexOf('='))] = pair.Substring(pair.IndexOf('=') + 1);
			return fields;
		}

		private static string Row(string sql)
		{
			// Joins the first row's values with |, so a three-column select gives A|B|C. The query
			// must return at least one row.
			return string.Join("|", Db.Table(sql).Rows[0].ItemArray);
		}

		private static void SeedType(int id)
		{
			// Deleting first makes the insert start from a known row. The type ID is T plus the
			// id, for example T6001 for 6001.
			Db.Execute("delete from productType where formid = @p0", id);
			Db.Execute("insert into productType(formid,productTypeID,productTypeName,productTypeInfo) values(@p0,@p1,'旧型号','旧说明')", id, "T" + id);
		}

		[Fact]
		public void TypeDeleteRemovesItsRow()
		{
			SeedType(6001);
			Assert.Contains("alert('删除产品型号信息成功')", new Site().Get("product/product_TypeDelete.aspx?id=6001").Body);
			Assert.Equal(0, Db.Count("productType where formid = 6001"));
		}

		[Fact]
		public void TypeDeleteWithANonNumericIdAlertsItsFailure()
		{
			Assert.Contains("alert('删除产品型号信息失败')", new Site().Get("product/product_TypeDelete.aspx?id=abc").Body);
		}

		[Fact]
		public void TypeEditSavesFromTheFormItsFailedLoadStillRenders()
		{
			SeedType(6002);
			Site site = new Site();
			Page page = site.Get("product/product_TypeEdit.aspx?id=6002");
			// The edit page alerts that its load failed, yet its form still renders, so the
			// postback below can carry new values.
			Assert.Contains("alert('编辑产品型号信息初始化出错')", page.Body);
			page = site.PostBack("product/product_TypeEdit.aspx?id=6002", page,
				Fields("typeID=T6002B&typeName=新型号&typeInfo=新说明&saveBtn=保存"));
			Assert.Contains("alert('产品型号信息保存成功')", page.Body);
			// All three saved columns are checked together in one Row string.
			Assert.Equal("T6002B|新型号|新说明", Row("select productTypeID, productTypeName, productTypeInfo from productType where formid = 6002"));
		}

		[Theory]
		[InlineData("product/product_list.aspx", "alert('产品列表初始化出错')")]
		[InlineData("product/product_GroupList.aspx", Site.LicenceExpired)]
		[InlineData("product/product_TypeList.aspx", "产品型号列表初始化出错")]
		[InlineData("product/product_left.aspx", Site.LicenceExpired)]
		[InlineData("product/product_view.aspx?id=6003", "alert('产品信息初始化失败')")]
		[InlineData("product/product_Edit.aspx?id=6003", "alert('产品信息初始化失败')")]
		[InlineData("product/product_editGroup.aspx?6003", Site.LicenceExpired)]
		[InlineData("product/selectPGroup.aspx", "alert('产品分组初始化出错')")]
		[InlineData("product/selectPType.aspx", "alert('产品型号初始化出错')")]
		[InlineData("product/pAction.aspx?FormID=6003&status=1", Site.LicenceExpired)]
		public void GatedPagesShowTheLicenceMessageOrTheirAlert(string path, string expected)
		{
			Assert.Contains(expected, new Site().Get(path).Body);
		}

		[Theory]
		[InlineData("product/productDelete.aspx?6003", null, "alert('删除产品信息出错')")]
		[InlineData("product/product_deleteGroup.aspx?6003", null, "alert('删除产品组信息出错')")]
		[InlineData("product/product_add.aspx", "pCode=P6009&pCName=新品&productGroupName=组&productGroupID=G1&productTypeName=型&productTypeID=T1&Unit=台&price1=1&price2=2&saveBtn=保存", "alert('产品添加失败')")]
		[InlineData("product/product_groupAdd.aspx", "productGroupID=G6009&productGroupName=新组&saveBtn=保存", "alert('添加产品组信息失败')")]
		[InlineData("product/product_TypeAdd.aspx", "typeID=T6009&typeName=新型号&saveBtn=保存", "alert('添加型号信息出错')")]
		public void GatedDeletesAndSavesShowTheirAlertAndWriteNothing(string path, string save, string expected)
		{
			Db.Execute("delete from product where formid = 6003");
			Db.Execute("insert into product(formid,pCode,pCName) values(6003,'P6003','旧产品')");
			Db.Execute("delete from productGroup where formid = 6003");
			Db.Execute("insert into productGroup(formid,productGroupID,productGroupName) values(6003,'G6003','旧组')");
			int products = Db.Count("product"), groups = Db.Count("productGroup"), types = Db.Count("productType");
			Site site = new Site();
			Page page = site.Get(path);
			if (save != null)
				page = site.PostBack(path, page, Fields(save));
			Assert.Contains(expected, page.Body);
			// Comparing the three table counts as arrays checks every table at once, whichever
			// page ran. The next two lines check that the seeded product and group are still there
			// unchanged, so a refused delete removed nothing.
			Assert.Equal(new[] { products, groups, types }, new[] { Db.Count("product"), Db.Count("productGroup"), Db.Count("productType") });
			Assert.Equal(1, Db.Count("product where formid = 6003 and pCode = 'P6003'"));
			Assert.Equal(1, Db.Count("productGroup where formid = 6003 and productGroupName = '旧组'"));
		}

		[Fact]
		public void AddShowsTheDataStrValuesAndPostsThemToAddsaveWhichIsGated()
		{
			Site site = new Site();
			// dataStr is split on /. Its tenth part holds %2F, which EscapeDataString sends as
			// %252F so that it arrives still encoded; the page then shows it as 100W/220V in
			// specs. The text from the fifteenth part on, slash included, lands in pcontents.
			Page page = site.Get("product/add.aspx?status=1&dataStr=" + Uri.EscapeDataString("P6004/甲类/T1/G1/电机/Motor/MT/台/A/100W%2F220V/C6004/某厂/m.png/m.pdf/说明/含斜杠"));
			foreach (string field in new[] { "productCode\" value=\"P6004", "productClass\" value=\"甲类", "productType\" value=\"T1",
				"productGroup\" value=\"G1", "productCName\" value=\"电机", "productEName\" value=\"Motor", "productShortName\" value=\"MT",
				"countingUnit\" value=\"台", "pType\" value=\"A", "specs\" value=\"100W/220V", "customNo\" value=\"C6004", "supplierName\" value=\"某厂",
				"pcontents\">说明/含斜杠</textarea>" })
				Assert.Contains("name=\"" + field, page.Body);
			// The action is HTML-decoded because &amp; in the markup stands for &. The action must
			// carry the picture and attachment names, which are the thirteenth and fourteenth
			// parts of dataStr.
			string action = WebUtility.HtmlDecode(Regex.Match(page.Body, "<form[^>]*action=\"([^\"]+)\"").Groups[1].Value);
			Assert.Equal("addsave.aspx?action=NEW&picName=m.png&attName=m.pdf", action);

			int products = Db.Count("product");
			// The postback goes to the action URL itself, with no extra fields, and the product
			// count must not change.
			Assert.Contains("alert('添加产品出错')", site.PostBack("product/" + action, page, new Dictionary<string, string>()).Body);
			Assert.Equal(products, Db.Count("product"));
		}

		[Fact]
		public void EditSaveChecksTheRequiredFieldsThenUpdatesTheRow()
		{
			Db.Execute("delete from product where formid = 6005");
			Db.Execute("insert into product(formid,pCode,pCName,Unit,price1,price2,picname) values(6005,'P6005','旧产品','个','1','2','old.png')");
			Site site = new Site();
			Page page = site.Get("product/product_Edit.aspx?id=6005");
			Dictionary<string, string> fields = Fields("pCode=&pCName=新产品&productGroupID=G6005&productGroupName=组&productTypeID=T6005&productTypeName=型"
				+ "&pEName=New&pSName=NP&pSpec=5kg&Unit=台&price1=10&price2=12&pContents=新说明&saveBtn=保存");
			// pCode is empty here, so the required-field alert appears and the row keeps P6005.
			Assert.Contains("alert('带*内容为必填项')", site.PostBack("product/product_Edit.aspx?id=6005", page, fields).Body);
			Assert.Equal("P6005", Db.Scalar("select pCode from product where formid = 6005"));

			fields["pCode"] = "P6005B";
			// An attachment named .aspx is refused before the update, so pCode stays P6005 and no
			// file lands in Attchment.
			fields["attFile"] = "a6005.aspx";
			Assert.Contains("alert('图片或附件的文件类型不允许上传')", site.PostBack("product/product_Edit.aspx?id=6005", page, fields).Body);
			Assert.Equal("P6005", Db.Scalar("select pCode from product where formid = 6005"));
			Assert.False(File.Exists(Path.Combine(Site.WebRoot, "product", "Attchment", "a6005.aspx")));

			fields.Remove("attFile");
			// With the attachment removed and pCode set, the save succeeds. picname stays old.png
			// because no new picture was posted.
			Assert.Contains("alert('产品修改成功')", site.PostBack("product/product_Edit.aspx?id=6005", page, fields).Body);
			Assert.Equal("P6005B|新产品|G6005|T6005|New|NP|5kg|台|10|12|新说明|old.png", Row("select pCode, pCName, productGroupID, productTypeID,"
				+ " pEName, pSName, productSpec, Unit, price1, price2, pcontents, picname from product where formid = 6005"));
		}

		// PostBack sends the named file with its name as its content. A picture must be one, and no
		// upload may be of a type the server runs; a refused file is not saved.
		[Theory]
		[InlineData("product/picUpload.aspx", "CLogoPic", "picUploadBtn", "Pic", "p6006.png", "value=\"p6006.png\"")]
		[InlineData("product/attUpload.aspx", "attFile", "attUploadBtn", "Attchment", "a6006.txt", "value=\"a6006.txt\"")]
		[InlineData("product/picUpload.aspx", "CLogoPic", "picUploadBtn", "Pic", "p6007.aspx", "alert('只能上传图片文件')")]
		[InlineData("product/attUpload.aspx", "attFile", "attUploadBtn", "Attchment", "a6007.aspx", "alert('不能上传此类型的附件')")]
		public void UploadsSaveTheirKindOfFileIntoTheirFolder(string path, string fileField, string button, string folder, string name, string expected)
		{
			string saved = Path.Combine(Site.WebRoot, "product", folder, name);
			File.Delete(saved);
			Site site = new Site();
			string body = site.PostBack(path, site.Get(path), new Dictionary<string, string> { { fileField, name }, { button, "上传" } }).Body;
			try
			{
				Assert.Contains(expected, body);
				// Rows whose expected text starts with value are the accepted uploads, and their
				// saved file must exist and hold its name. For refused rows both sides are null,
				// because no file may exist.
				Assert.Equal(expected.StartsWith("value") ? name : null, File.Exists(saved) ? File.ReadAllText(saved) : null);
			}
			finally
			{
				// Deleting in finally keeps a saved upload from reaching the next run, even when
				// an assertion fails.
				File.Delete(saved);
			}
		}

		[Theory]
		[InlineData("product/product_contents.aspx?product_list.aspx", "/product/product_list.aspx")]
		[InlineData("product/product_contents.aspx?http://example.com/", null)]
		public void ContentsRedirectsOnlyWithinTheSite(string path, string location)
		{
			Page page = new Site().Get(path);
			// A page inside the site gets a 302 redirect. A full external URL gets a 200 and no
			// redirect, so the Location check applies only to the first case.
			Assert.Equal(location == null ? HttpStatusCode.OK : HttpStatusCode.Found, page.Status);
			if (location != null)
				Assert.EndsWith(location, page.Location);
		}
	}
}
