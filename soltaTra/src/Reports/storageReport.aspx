<%@ Page language="c#" Codebehind="storageReport.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.storageReport" %>
<html>
<head><title>仓库入库报表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>仓库:<asp:Label id="storageName" runat="server"></asp:Label> 制表人:<asp:Label id="employeeName" runat="server"></asp:Label> 制表日期:<asp:Label id="reportCrdate" runat="server"></asp:Label></p>
<table border="1">
<tr><th>产品编码</th><th>产品名称</th><th>类别</th><th>规格</th><th>单位</th><th>数量</th></tr>
<asp:Repeater id="storageListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "pCode") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pName") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pType") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pSpec") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pUnit") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "pNum") %></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>
