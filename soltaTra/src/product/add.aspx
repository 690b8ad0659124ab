<%@ Page language="c#" AutoEventWireup="false" %>
<%
	// dataStr comes from pAction: pcode/pclass/productType/pGroup/pcname/pename/psname/countingUnit/
	// ptype/specs/customNo/supplierName/picname/attname/pcontents, each part URL-encoded; the last
	// part keeps any further '/'.
	string[] d = (Request.QueryString["dataStr"] ?? "").Split(new char[] { '/' }, 15);
	Array.Resize(ref d, 15);
	for (int i = 0; i < d.Length; i++)
		d[i] = Server.UrlDecode(d[i] ?? "");
%>
<html>
<head><title>添加产品</title></head>
<body>
<form method="post" action="addsave.aspx?action=NEW&amp;picName=<%= Server.UrlEncode(d[12]) %>&amp;attName=<%= Server.UrlEncode(d[13]) %>">
<table>
<tr><td>产品编号</td><td><input name="productCode" value="<%= Server.HtmlEncode(d[0]) %>"></td></tr>
<tr><td>产品类别</td><td><input name="productClass" value="<%= Server.HtmlEncode(d[1]) %>"></td></tr>
<tr><td>产品型号</td><td><input name="productType" value="<%= Server.HtmlEncode(d[2]) %>"></td></tr>
<tr><td>产品组</td><td><input name="productGroup" value="<%= Server.HtmlEncode(d[3]) %>"></td></tr>
<tr><td>中文名称</td><td><input name="productCName" value="<%= Server.HtmlEncode(d[4]) %>"></td></tr>
<tr><td>英文名称</td><td><input name="productEName" value="<%= Server.HtmlEncode(d[5]) %>"></td></tr>
<tr><td>简称</td><td><input name="productShortName" value="<%= Server.HtmlEncode(d[6]) %>"></td></tr>
<tr><td>计量单位</td><td><input name="countingUnit" value="<%= Server.HtmlEncode(d[7]) %>"></td></tr>
<tr><td>类型</td><td><input name="pType" value="<%= Server.HtmlEncode(d[8]) %>"></td></tr>
<tr><td>规格</td><td><input name="specs" value="<%= Server.HtmlEncode(d[9]) %>"></td></tr>
<tr><td>海关编号</td><td><input name="customNo" value="<%= Server.HtmlEncode(d[10]) %>"></td></tr>
<tr><td>供应商</td><td><input name="supplierName" value="<%= Server.HtmlEncode(d[11]) %>"></td></tr>
<tr><td>图片</td><td><%= Server.HtmlEncode(d[12]) %></td></tr>
<tr><td>附件</td><td><%= Server.HtmlEncode(d[13]) %></td></tr>
<tr><td>说明</td><td><textarea name="pcontents"><%= Server.HtmlEncode(d[14]) %></textarea></td></tr>
</table>
<input type="submit" value="保存">
</form>
</body>
</html>
