<%@ Page language="c#" Codebehind="deptEdit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.deptEdit" %>
<html>
<head><title>修改部门</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>部门编号*</td><td><asp:TextBox id="deptID" runat="server" /></td></tr>
<tr><td>部门名称*</td><td><asp:TextBox id="deptName" runat="server" /></td></tr>
</table>
<asp:Button id="saveBtn" runat="server" Text="保存" />
</form>
</body>
</html>
