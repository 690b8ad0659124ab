<%@ Page language="c#" Codebehind="product_view.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.product_view" %>
<html>
<head><title>查看产品</title></head>
<body>
<form id="Form1" method="post" runat="server">
<table>
<tr><td>产品编号</td><td><asp:Label id="pCode" runat="server" /></td></tr>
<tr><td>中文名称</td><td><asp:Label id="pCName" runat="server" /></td></tr>
<tr><td>英文名称</td><td><asp:Label id="pEName" runat="server" /></td></tr>
<tr><td>简称</td><td><asp:Label id="pSName" runat="server" /></td></tr>
<tr><td>产品组</td><td><asp:Label id="pGroupName" runat="server" /></td></tr>
<tr><td>产品型号</td><td><asp:Label id="pType" runat="server" /></td></tr>
<tr><td>规格</td><td><asp:Label id="pSpec" runat="server" /></td></tr>
<tr><td>单位</td><td><asp:Label id="Unit" runat="server" /></td></tr>
<tr><td>价格一</td><td><asp:Label id="price1" runat="server" /></td></tr>
<tr><td>价格二</td><td><asp:Label id="price2" runat="server" /></td></tr>
<tr><td>说明</td><td><asp:Label id="pInfo" runat="server" /></td></tr>
<tr><td>附件</td><td><asp:Label id="attName" runat="server" /></td></tr>
<tr><td>产品图片</td><td><asp:Label id="pPicName" runat="server" /></td></tr>
</table>
</form>
</body>
</html>
