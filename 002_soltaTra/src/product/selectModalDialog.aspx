<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.product.selectModalDialog" %>
<html>
<head><title>请选择</title></head>
<body>
<iframe name="pick" width="100%" height="400" frameborder="0"></iframe>
<script>
var page = location.search.substring(1);
if (/^\w+\.aspx/.test(page)) pick.location = page;
</script>
</body>
</html>
