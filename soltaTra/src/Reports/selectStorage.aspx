<%@ Page language="c#" Codebehind="selectStorage.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.Reports.selectStorage" %>
<html>
<head><title>选择仓库</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>仓库:<asp:DropDownList id="storageList" runat="server"></asp:DropDownList></p>
<p><asp:Button id="reportBtn" runat="server" Text="生成报表"></asp:Button></p>
</form>
</body>
</html>
