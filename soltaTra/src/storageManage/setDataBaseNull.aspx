<%@ Page language="c#" Codebehind="setDataBaseNull.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.setDataBaseNull" %>
<html>
<head><title>进出货数据清零</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p>清空全部入库、出库、总部库存和分公司库存记录。</p>
<asp:Button id="setDataBaseNullBtn" runat="server" Text="初始化" />
</form>
</body>
</html>
