<%@ Page language="c#" Codebehind="areaEdit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.sysManage.areaEdit" %>
<html>
<head><title>修改区域</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>区域编号*</td><td><asp:TextBox id="areaID" runat="server" /></td></tr>
<tr><td>区域名称*</td><td><asp:TextBox id="areaName" runat="server" /></td></tr>
</table>
<asp:Button id="saveBtn" runat="server" Text="保存" />
</form>
</body>
</html>
