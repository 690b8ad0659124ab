<%@ Page language="c#" Codebehind="sale_main.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.SALE.sale_main" %>
<html>
<head><title>销售管理</title></head>
<frameset cols="160,*">
<frame name="saleLeft" src="saleLeft.aspx">
<frame name="sale_main" src="sale_contents.aspx?salesList.aspx">
</frameset>
</html>
