<%@ Page language="c#" Codebehind="selectModalDialog.aspx.cs" AutoEventWireup="false" Inherits="soltaTra.storageManage.selectModalDialog" %>
<html>
<head><title>选择产品</title></head>
<body>
<iframe id="dialog" width="100%" height="400" frameborder="0"></iframe>
<script>document.getElementById('dialog').src = location.search.substring(1);</script>
</body>
</html>
