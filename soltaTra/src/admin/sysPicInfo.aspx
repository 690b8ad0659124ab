<%@ Page language="c#" Codebehind="sysPicInfo.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.admin.sysPicInfo" %>
<html>
<head><title>系统信息</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>系统管理:请从左侧菜单选择要进行的工作。</p>
</form>
</body>
</html>
