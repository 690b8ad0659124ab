<%@ Page language="c#" Codebehind="product_TypeEdit.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_TypeEdit" %>
<html>
<head><title>修改产品型号</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>型号编号*</td><td><asp:TextBox id="typeID" runat="server" /></td></tr>
<tr><td>型号名称*</td><td><asp:TextBox id="typeName" runat="server" /></td></tr>
<tr><td>说明</td><td><asp:TextBox id="typeInfo" TextMode="MultiLine" runat="server" /></td></tr>
</table>
<asp:Button id="saveBtn" Text="保存" runat="server" />
</form>
</body>
</html>
