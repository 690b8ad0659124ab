<%@ Page language="c#" Codebehind="s_left.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.s_left" %>
<html>
<head><title>库存管理</title></head>
<body>
<form id="Form1" method="post" runat="server">
<p><a href="s_contents.aspx?product_in.aspx" target="s_contents">待收货产品</a></p>
<p><a href="s_contents.aspx?product_inOver.aspx" target="s_contents">已入库产品</a></p>
<p><a href="s_contents.aspx?productList_In.aspx" target="s_contents">入库产品列表</a></p>
<p><a href="s_contents.aspx?storageList_Now.aspx" target="s_contents">当前库存</a></p>
<p><a href="s_contents.aspx?productSearch.aspx" target="s_contents">库存查询</a></p>
</form>
</body>
</html>
