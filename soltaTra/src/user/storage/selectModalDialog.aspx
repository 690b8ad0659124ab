<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.user.storage.selectModalDialog" %>
<html>
<head><title>库存查询</title></head>
<body>
<iframe id="dialog" width="100%" height="400" frameborder="0"></iframe>
<script>document.getElementById('dialog').src = location.search.substring(1);</script>
</body>
</html>
