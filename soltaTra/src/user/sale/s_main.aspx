<%@ Page language="c#" Codebehind="s_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.sale.s_main" %>
<html>
<head><title>销售管理</title></head>
<frameset cols="180,*">
<frame name="sale_left" src="sale_left.aspx">
<frame name="sale_main" src="saleList.aspx">
</frameset>
</html>
