<%@ Page language="c#" Codebehind="sysManage_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.sysManage_left" %>
<html>
<head><title>系统管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="sysManage_contents.aspx?areaList.aspx" target="main">区域管理</a><br>
<a href="sysManage_contents.aspx?deptList.aspx" target="main">部门管理</a><br>
<a href="sysManage_contents.aspx?employeeList.aspx" target="main">员工管理</a></p>
<p>按部门查看员工:<br>
<asp:Repeater id="deptListRp" runat="server">
<ItemTemplate><a href="sysManage_contents.aspx?employeeList.aspx?deptID=<%# DataBinder.Eval(Container.DataItem, "deptID") %>&amp;areaID=" target="main"><%# DataBinder.Eval(Container.DataItem, "deptName") %></a><br></ItemTemplate>
</asp:Repeater></p>
<p>按区域查看员工:<br>
<asp:Repeater id="areaListRp" runat="server">
<ItemTemplate><a href="sysManage_contents.aspx?employeeList.aspx?deptID=&amp;areaID=<%# DataBinder.Eval(Container.DataItem, "areaID") %>" target="main"><%# DataBinder.Eval(Container.DataItem, "areaName") %></a><br></ItemTemplate>
</asp:Repeater></p>
</form>
</body>
</html>
