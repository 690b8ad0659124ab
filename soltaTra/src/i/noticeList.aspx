<%@ Page language="c#" Codebehind="noticeList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.i.noticeList" %>
<html>
<head><title>公告列表</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="notice_Add.aspx" target="_blank">发布公告</a></p>
<table border="1">
<tr><th>标题</th><th>内容</th><th>级别</th><th>状态</th><th>发布日期</th><th>操作</th></tr>
<asp:Repeater id="noticeListRp" runat="server">
<ItemTemplate>
<tr>
<td><%# DataBinder.Eval(Container.DataItem, "title") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "contents") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "grade") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "status") %></td>
<td><%# DataBinder.Eval(Container.DataItem, "crDate") %></td>
<td><a href="viewNotice.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">查看</a>
<a href="notice_delete.aspx?id=<%# DataBinder.Eval(Container.DataItem, "formid") %>" target="_blank">删除</a></td>
</tr>
</ItemTemplate>
</asp:Repeater>
</table>
</form>
</body>
</html>
