<%@ Page language="c#" Codebehind="p_menu.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.productAdd.p_Menu" %>
<html>
<head><title>产品添加</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="../product/product_add.aspx">添加产品</a></p>
<p><a href="../product/product_groupAdd.aspx">添加产品组</a></p>
<p><a href="../product/product_TypeAdd.aspx">添加产品类型</a></p>
</form>
</body>
</html>
