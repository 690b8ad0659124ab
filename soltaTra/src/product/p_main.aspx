<%@ Page language="c#" Codebehind="p_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.p_main" %>
<html>
<head><title>产品管理</title></head>
<frameset cols="180,*">
<frame name="left" src="product_left.aspx">
<frame name="main" src="product_contents.aspx?product_list.aspx">
</frameset>
</html>
