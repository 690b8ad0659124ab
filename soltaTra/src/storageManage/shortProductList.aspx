<%@ Page language="c#" Codebehind="shortProductList.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.shortProductList" %>
<html>
<head><title>选择产品</title></head>
<frameset rows="*">
<frame name="productList" src="selectProduct.aspx">
</frameset>
</html>
