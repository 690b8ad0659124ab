<%@ Page language="c#" Codebehind="product_editGroup.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_editGroup" %>
<html>
<head><title>修改产品组</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>产品组名称*</td><td><asp:TextBox id="productGroupName" runat="server" /></td></tr>
<tr><td>说明</td><td><asp:TextBox id="productGroupInfo" TextMode="MultiLine" runat="server" /></td></tr>
</table>
<asp:Button id="saveBtn" Text="保存" runat="server" />
</form>
</body>
</html>
